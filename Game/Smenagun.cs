/*
 * Shows one of three weapon sets by GunIndex: 1 the gravity gun and its GUI, 2 the function gun
 * and its GUI, 3 gun_ass. The R key or a touch on SwitchButton steps the index, but only while
 * GunActive is 0; other scripts set it to 1 to lock switching, which also dims the button. A
 * switch raises one flag so the newly shown weapon plays its draw animation once.
 */
using UnityEngine;

public class Smenagun: MonoBehaviour
{

 public GUITexture SwitchButton;
 public GameObject gravitygun;
 public GameObject gravitygun_gui;
 public GameObject function_gun;
 public GameObject function_gun_gui;
 
 public GameObject gun_ass;
 
 public int GunIndex = 1;
 public int GunActive;
  /// <summary>
  /// one, two and three mark a pending draw animation for weapons 1, 2 and 3; Update clears each
  /// after playing it.
  /// </summary>
  private bool one = false;
  private bool two = false;
  private bool three = false;
 
 void Start () { 
  	
             if(GunIndex == 1){
			  gravitygun.SetActiveRecursively(true);
			  gravitygun_gui.active = true;
			  gun_ass.SetActiveRecursively(false);
			  function_gun.SetActiveRecursively(false);
              function_gun_gui.SetActiveRecursively(false);
			 }
			if(GunIndex == 2){
			 gun_ass.SetActiveRecursively(false);
			 gravitygun.SetActiveRecursively(false);
			  gravitygun_gui.SetActiveRecursively(false);
			  function_gun.SetActiveRecursively(true);
			  function_gun_gui.SetActiveRecursively(true);
			 }
			
			if(GunIndex == 3){
			   gravitygun.SetActiveRecursively(false);
			  gravitygun_gui.SetActiveRecursively(false);
			   function_gun.SetActiveRecursively(false);
			  function_gun_gui.SetActiveRecursively(false);
			 gun_ass.SetActiveRecursively(true);
			 }
		
	}
	
void Update () {

if(GunActive==1){
		    float alfa = 0.1f;
			        Color Col = SwitchButton.guiTexture.color; 
			        Col.a = alfa;	
			        SwitchButton.guiTexture.color = Col;
		   }

if(GunActive == 0){
//------------------// Desctop управление 
			   if(Input.GetKeyDown(KeyCode.R))
				{
					          {
					          // Cycle trace: 3 becomes 0 and sets one, then ++ gives 1; 1 sets two
					          // and gives 2; 2 sets three and gives 3.
					          if(GunIndex == 3){
					          GunIndex = 0;
					          }
					          if(GunIndex == 0){
							   one = true;
							   }
							  if(GunIndex == 1){
							   two = true;
							   }
							  if(GunIndex == 2){
							   three = true;
							   }
					           GunIndex++; 
					          }
						}
	                // Restored to 0.5 on every unlocked frame, undoing the 0.1 dim once GunActive
	                // returns to 0.
	                float alfa = 0.5f;
			        Color Col = SwitchButton.guiTexture.color; 
			        Col.a = alfa;	
			        SwitchButton.guiTexture.color = Col;
          // Only the first touch can press the switch button.
          if(Input.touchCount > 0)
               {	 	
    		   UnityEngine.Touch touch = Input.touches[0];
              
			   if(touch.phase == TouchPhase.Began && SwitchButton.HitTest(touch.position ))          
                   {
					          if(GunIndex == 3){
					          GunIndex = 0;
					          }
					          if(GunIndex == 0){
							   one = true;
							   }
							  if(GunIndex == 1){
							   two = true;
							   }
							  if(GunIndex == 2){
							   three = true;
							   }
					           GunIndex++; 
					          }
						}
			   
			   
			   			   
						}
						
			// The active set is reapplied every frame, locked or not, matching GunIndex from its
			// initial value or the last switch.
			if(GunIndex == 1){
			  gravitygun.SetActiveRecursively(true);
			  gravitygun_gui.active = true;
			  gun_ass.SetActiveRecursively(false);
			  function_gun.SetActiveRecursively(false);
              function_gun_gui.SetActiveRecursively(false);
			 }
			if(GunIndex == 2){
			 gun_ass.SetActiveRecursively(false);
			 gravitygun.SetActiveRecursively(false);
			  gravitygun_gui.SetActiveRecursively(false);
			  function_gun.SetActiveRecursively(true);
			  function_gun_gui.SetActiveRecursively(true);
			 }
			
			if(GunIndex == 3){
			   gravitygun.SetActiveRecursively(false);
			  gravitygun_gui.SetActiveRecursively(false);
			  function_gun.SetActiveRecursively(false);
			  function_gun_gui.SetActiveRecursively(false); 
			 gun_ass.SetActiveRecursively(true);
			 }
			 
			   if(one)
			   {
			   gravitygun.animation.Play("gravityDraw");
	           one = false;
			   }
			   if(two)
			   {
			   function_gun.animation.Play("FunctionDraw");
			   two = false;
			   }
			   if(three)
			   {
			   gun_ass.animation.Play("HS10_DRAG");
			   three = false;
			   }
			}
	
}
