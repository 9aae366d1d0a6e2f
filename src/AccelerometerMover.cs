/*
 * Steers the boat from device tilt and keeps its sprite animation in step with the game state held
 * by a StartController. Update reads the accelerometer into moveHorz and moveVert. While the game
 * runs, it moves the CharacterController, sets the controller's speed from the boat's z position,
 * eases the yaw and picks a sprite row. Before the start, or after a hit, it plays an idle or
 * crash animation instead. Main must fill controller and startScript before Update runs.
 */
using System;
using UnityEngine;

[Serializable]
public class AccelerometerMover : MonoBehaviour
{
	
	public CharacterController controller;
    public float maneuverSpeed = 15.0f;
    public float boatPosZ;
    public float moveHorz;
    public float moveVert;
    /// <summary>
    /// Added to the frame's movement and then cleared, so a value set here affects only one Move.
    /// </summary>
    private Vector3 velocity = Vector3.zero;
    private Vector3 resetPos = new Vector3(0,38.8f,-989.5f);
    public StartController startScript;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    	var animatedChar = (AnimatedCharTextureUV)GetComponent(typeof(AnimatedCharTextureUV));
       //Boat Movement Code
	     moveHorz = maneuverSpeed * (-1 * (Input.acceleration.y));
	     moveVert = maneuverSpeed * (Input.acceleration.x);
	     var movement = new Vector3(moveHorz, 0, moveVert);
	     movement.y = 0;
	     movement.Normalize();
	     var horzVert = new Vector2(Mathf.Abs(moveHorz),Mathf.Abs(moveVert));
		 if (startScript.gameStarted && !startScript.endLevel && !startScript.hitObstacle) {
			  if ((horzVert.x != 0))
			  {
			       if ((Input.acceleration.y != 0))
			       {
			            // Continuing the example, the unit direction (0.83, 0, 0.55) is scaled by
			            // 15 * (3 + 4.5) = 112.5 before gravity and deltaTime are applied.
			            movement *= maneuverSpeed * (horzVert.y + horzVert.x);
			       }
			  }
			  movement += velocity;
			  movement += Physics.gravity * 2.5f;
			  movement *= Time.deltaTime;
			  controller.Move(movement);
			  velocity = Vector3.zero;
			  boatPosZ = transform.position.z;
			  if (boatPosZ > -850) startScript.speed = 0.035f;
			  else if (boatPosZ < -1080) startScript.speed = 0.01f;
			  else startScript.speed = 0.02f;
			  
			  
			  // Yaw is changed by editing the rotation quaternion's y component directly. Strong
			  // sideways tilt pushes it 0.02 per frame toward ±0.25, and a moveHorz between -2 and
			  // 2 eases it 0.01 per frame back toward zero.
			  if ((moveHorz >= 2) || (moveHorz <= -2))
			  {
			       if ((moveHorz > 3))
			       {
			            if ((transform.localRotation.y <= 0.25f))
					  {
					       var rotation = transform.localRotation;
					       rotation.y += 0.02f;
					       transform.localRotation = rotation;
					       
					  }
			       }
			       else if ((moveHorz < -3))
			       {
					  if ((transform.localRotation.y >= -0.25f))
					  {
					       var rotation = transform.localRotation;
					       rotation.y -= 0.02f;
					       transform.localRotation = rotation;
					  }
			       }
			  }
			  else
			  {
			       if ((transform.localRotation.y >= 0.01f))
			       {
			            var rotation = transform.localRotation;
			            rotation.y -= 0.01f;
			            transform.localRotation = rotation;
			       }
			       else if ((transform.localRotation.y <= -0.01f))
			       {
			            var rotation = transform.localRotation;
			            rotation.y += 0.01f;
			            transform.localRotation = rotation;
			       }
			  }
			  
			  // Sprite rows follow the same tilt, and sideways tilt is checked first. In the
			  // example, moveHorz 4.5 selects row 2 at 8 frames per second.
			  if ((moveHorz > 4))
			  {
			       animatedChar.aniSprite(10,4,0,2,10,8); 
			  }
			  else if ((moveHorz < -4))
			  {
			       animatedChar.aniSprite(10,4,0,1,10,8); 
			  }
			  else if ((moveVert > 4))
			  {
			       animatedChar.aniSprite(10,4,0,0,10,24); 
			  }
			  else if ((moveVert < -4))
			  {
			       animatedChar.aniSprite(10,4,0,0,10,6); 
			  }
			  else
			  {
			       animatedChar.aniSprite(10,4,0,0,10,12); 
			  }
		 } else if (!startScript.hitObstacle) {
		 	animatedChar.aniSprite(10,4,1,0,1,1); 
		 } else {
		 	animatedChar.aniSprite(10,4,0,3,10,6); 
		 }
        
       
    }

    public virtual void ResetCharacter()
    {
        transform.position = resetPos;
    }

    public virtual void Main()
    {
        controller = (CharacterController)GetComponent(typeof(CharacterController));
        startScript = (StartController)FindObjectOfType(typeof(StartController));
    }
}
