/*
 * Runs an in-game spawn menu. Pressing E, or on Android tapping Knopka, sets menu, and OnGUI then
 * draws every panel whose flag (menu, Primitives, cube, cylinder, car, enemy) is set. Each panel
 * is a scroll view of buttons plus a Back button, and the buttons change the flags that pick next
 * frame's panels. The list panels spawn an asset loaded from Resources by a prefab's name at
 * spawn. Back from the top menu hides it, moves Knopka and re-enables Smena and knopka_smena_sc.
 */
using UnityEngine;
using System;
public class GameObjects : MonoBehaviour
{
	/// <summary>
	/// Only each element's name is used, as a Resources path, and Length sets the height of the
	/// scroll content.
	/// </summary>
	public GameObject[] Cubes;
	public GameObject[] Cylinders;
	public GameObject[] cars;
	public GameObject[] enemies;
	public GUITexture Knopka;
	public GUITexture Smena;
	public Smenagun knopka_smena_sc;
	/// <summary>
	/// Spawned objects appear at this position; for cars only the child named "Car" is moved here.
	/// </summary>
	public Transform spawn;
	public float x = 1;
	public float x2 =5.5f;
	public float x3 =2;
	public float x4 =21;
	/// <summary>
	/// Divisor for every button's height, e.g. a 720-pixel-high screen gives one = 16 and buttons
	/// 45 pixels high.
	/// </summary>
	public float one = 9;
	public Vector2 scrollPosition;
	public bool menu=false;
	public bool cube=false;
	public bool cylinder=false;
	public bool car=false;
	public bool enemy=false;
	/// <summary>
	/// The top menu and the Primitives panel share this scroll offset, while each list panel below
	/// keeps its own.
	/// </summary>
	private Vector2 menuPosition=Vector2.zero;
	public bool Primitives=false;
	private Vector2 cubePosition=Vector2.zero;
	private Vector2 cylinderPosition=Vector2.zero;
	private Vector2 carPosition=Vector2.zero;
	private Vector2 enemyPosition=Vector2.zero;
	void Start()
	{
		// A screen exactly 480 pixels high matches neither branch, so one keeps its inspector or
		// default value.
		if (Screen.height >480)
			one = 16;
		else if (Screen.height <480)
			one = 9;
	}
	void Update() 
	{
		if (Input.GetKeyDown("e"))
			menu= true;
		// Touch input is read only on Android; on other platforms only the E key opens the menu.
		if(Application.platform == RuntimePlatform.Android)
		{
			int i = Input.touchCount;
			for (int m = 0; m < i; m ++) {
				UnityEngine.Touch myTouch = Input.GetTouch(m);
				// A touch opens the menu only when it begins inside Knopka and the menu is closed.
				if(myTouch.phase == TouchPhase.Began && menu == false && Knopka.HitTest(myTouch.position))
					menu = true;
			}
		}
	}
	void OnGUI()
	{
		// The skin is loaded from Resources on every OnGUI call, and all controls below use it.
		GUI.skin = (GUISkin)Resources.Load("GUISkin");
		if (menu)
		{
			// The view starts just past half the screen width, e.g. 1010 pixels on a 1920-wide
			// screen, and scrolls over fixed 110x120 content holding buttons 40 pixels apart.
			menuPosition = GUI.BeginScrollView (new Rect (Screen.width/1.9f, Screen.height/200, Screen.width/2.15f, Screen.height/3), menuPosition, new Rect (0, 0, 110, 120));
			if (GUI.Button(new Rect(0, 0, Screen.width/2.15f, Screen.height/one), "Primitives"))
			{
				menu=false;
				Primitives = true;
				cylinder=false;
				car=false;
			}
			if (GUI.Button(new Rect(0, 40, Screen.width/2.15f, Screen.height/one), "Cars"))
			{
				menu=false;
				cube=false;
				car=true;
				cylinder=false;
			}
			if (GUI.Button(new Rect(0, 80, Screen.width/2.15f, Screen.height/one), "Enemies"))
			{
				menu=false;
				cube=false;
				car=false;
				cylinder=false;
				enemy=true;
			}
			GUI.EndScrollView();
			// Back is drawn outside the scroll view, so it does not scroll, e.g. at about x 1401
			// on a 1920-wide screen.
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/2.85f, Screen.width/4, Screen.height/one), "Back"))
			{
				menu=false;
				// Transform.position returns a Vector3 struct, so it is copied, changed and
				// assigned back.
				var position = Knopka.transform.position;
				position.y = 0.5f;
				Knopka.transform.position = position;
				Smena.enabled=true;
				knopka_smena_sc.enabled=true;
			}
		}
		
		
		
		if (Primitives)
		{
			menuPosition = GUI.BeginScrollView (new Rect (Screen.width/1.9f, Screen.height/200, Screen.width/2.15f, Screen.height/3), menuPosition, new Rect (0, 0, 110, 120));
			if (GUI.Button(new Rect(0, 0, Screen.width/2.15f, Screen.height/one), "Cube"))
			{
				Primitives = false;
				cube=true;
				cylinder=false;
				car=false;
			}
			if (GUI.Button(new Rect(0, 40, Screen.width/2.15f, Screen.height/one), "Cylinder"))
			{
				Primitives=false;
				cube=false;
				cylinder=true;
				car=false;
			}
			GUI.EndScrollView();
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/2.85f, Screen.width/4, Screen.height/one), "Back"))
			{
				menu=true;
				Primitives = false;
			}
		}
		
		
		
		if (cube)
		{
			// Content height is 40 pixels per entry, e.g. 5 cubes give 200, matching button rows
			// at 40*i.
			cubePosition = GUI.BeginScrollView (new Rect (Screen.width/1.9f, Screen.height/200, Screen.width/2.15f, Screen.height/3), cubePosition, new Rect (0, 0, 110, Cubes.Length*40));
			for(int i = 0; i<Cubes.Length; i++)
			{
				var prefab = Cubes[i];
				if(GUI.Button(new Rect(0, 40*i, Screen.width/2.15f, Screen.height/one), prefab.name))
				{
					// Resources.Load gets the asset by the element's name, so the spawned object
					// is the Resources copy, not the array element.
					var spawned =(GameObject)Instantiate(Resources.Load(prefab.name), spawn.position, Quaternion.identity);
					spawned.AddComponent(typeof(MeshCollider));
					// Unity throws if the "Object" tag is not defined in the project's tag list.
					spawned.tag= "Object";
					spawned.AddComponent(typeof(Rigidbody_Obj));
					spawned.AddComponent(typeof(Material_save_ph));
					spawned.AddComponent(typeof(Select_material));
					spawned.AddComponent(typeof(transform_obj));
					((MeshCollider)spawned.transform.GetComponent(typeof(MeshCollider))).convex = true;
				}
			}
			GUI.EndScrollView();
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/2.85f, Screen.width/4, Screen.height/one), "Back"))
			{
				menu=true;
				cube=false;
			}
		}
		
		
		
		if (cylinder)
		{
			// Same flow as the cube list, reading the Cylinders array and its own scroll offset.
			cylinderPosition = GUI.BeginScrollView (new Rect (Screen.width/1.9f, Screen.height/200, Screen.width/2.15f, Screen.height/3), cylinderPosition, new Rect (0, 0, 110, Cylinders.Length*40));
			for(int i = 0; i<Cylinders.Length; i++)
			{
				var prefab = Cylinders[i];
				if(GUI.Button(new Rect(0, 40*i, Screen.width/2.15f, Screen.height/one), prefab.name))
				{
					var spawned =(GameObject)Instantiate(Resources.Load(prefab.name), spawn.position, Quaternion.identity);
					spawned.AddComponent(typeof(MeshCollider));
					spawned.tag= "Object";
					spawned.AddComponent(typeof(Rigidbody_Obj));
					spawned.AddComponent(typeof(Material_save_ph));
					spawned.AddComponent(typeof(Select_material));
					spawned.AddComponent(typeof(transform_obj));
					((MeshCollider)spawned.transform.GetComponent(typeof(MeshCollider))).convex = true;
				}
			}
			GUI.EndScrollView();
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/2.85f, Screen.width/4, Screen.height/one), "Back"))
			{
				menu=true;
				cylinder=false;
			}
		}
		
		if (car)
		{
			carPosition = GUI.BeginScrollView (new Rect (Screen.width/1.9f, Screen.height/200, Screen.width/2.15f, Screen.height/3), carPosition, new Rect (0, 0, 110, cars.Length*40));
			for(int i = 0; i<cars.Length; i++)
			{
				var prefab = cars[i];
				if(GUI.Button(new Rect(0, 40*i, Screen.width/2.15f, Screen.height/one), prefab.name))
				{
					// The car root is created at the origin and its direct child named "Car" is
					// moved to spawn, so the root and that child end up in different places.
					var spawned = (GameObject)Instantiate(Resources.Load(prefab.name), Vector3.zero, Quaternion.identity);
					spawned.transform.FindChild("Car").position= spawn.position;
				}
			}
			GUI.EndScrollView();
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/2.85f, Screen.width/4, Screen.height/one), "Back"))
			{
				menu=true;
				car=false;
			}
		}
		
		if(enemy)
		{
			enemyPosition = GUI.BeginScrollView (new Rect (Screen.width/1.9f, Screen.height/200, Screen.width/2.15f, Screen.height/3), enemyPosition, new Rect (0, 0, 110, enemies.Length*40));
			for(int i = 0; i<enemies.Length; i++)
			{
				var prefab = enemies[i];
				if(GUI.Button(new Rect(0, 40*i, Screen.width/2.15f, Screen.height/one), prefab.name))
				{
					// Enemies get no extra components or tag.
					Instantiate(Resources.Load(prefab.name), spawn.position, Quaternion.identity);
				}
			}
			GUI.EndScrollView();
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/2.85f, Screen.width/4, Screen.height/one), "Back"))
			{
				menu=true;
				enemy=false;
			}
		}
		
	}
	
}
