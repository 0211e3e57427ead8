/*
 * Drives an in-game settings menu drawn with Unity's immediate-mode GUI. Pressing Q, or on Android
 * touching the Textures GUITexture, opens a main menu whose buttons lead to submenus for audio,
 * camera, car, player, display, game, objects and terrain. The main menu is the public `menu` flag
 * and each submenu is a private bool paired with a Vector2 scroll offset; a button moves between
 * levels by clearing one flag and setting another, and OnGUI draws every level whose flag is set.
 * Most leaf buttons enable a component on one of the inspector-assigned objects and set `on`,
 * which makes the next Update put Textures back at y 0.5. Start picks the divisor `one` that sizes
 * every button from the screen height.
 */
using System;
[Serializable()]
public class Funct  : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Scene name passed to Application.LoadLevel by the Game submenu's Reset Level button; it has
    /// to name a scene included in the build for the load to succeed.
    /// </summary>
    public  string levelname;
    /// <summary>
    /// Object whose GUITexture serves as the on-screen menu button: on Android a touch that begins
    /// inside it opens the main menu. It is moved back to y 0.5 after a tool is chosen or the main
    /// menu is closed with Back.
    /// </summary>
    public  UnityEngine.GameObject Textures;
    /// <summary>
    /// One-shot request read by Update: when true, Update sets Textures' y to 0.5 and clears it.
    /// Starting true makes the first frame place Textures too; leaf buttons set it again after
    /// enabling their component.
    /// </summary>
    public  bool on = true;
    /// <summary>
    /// Holds the Audioo, Loop, Pitch and Volume components the Audio submenu enables; they are
    /// found with GetComponent, so they must sit on this object itself, not on a child.
    /// </summary>
    public  UnityEngine.GameObject Auduo;
    /// <summary>
    /// Holds the Field and Fars components the Camera submenu enables, looked up with GetComponent
    /// on this object only.
    /// </summary>
    public  UnityEngine.GameObject Camer;
    /// <summary>
    /// Holds the Car_color component enabled by the Car submenu's Color button.
    /// </summary>
    public  UnityEngine.GameObject Cars;
    /// <summary>
    /// Holds the Jump and SpeedPlayer components enabled from the Character Player submenu.
    /// </summary>
    public  UnityEngine.GameObject characterPlayer;
    public  UnityEngine.GameObject Display;
    /// <summary>
    /// Game_time is found with GetComponentInChildren, so it may sit on this object or any of its
    /// descendants.
    /// </summary>
    public  UnityEngine.GameObject game;
    /// <summary>
    /// Target of the Game Object submenus: each component is found with GetComponentInChildren,
    /// which returns the first match on this object or its descendants, and the Shatter button
    /// sends its message to this object.
    /// </summary>
    public  UnityEngine.GameObject GameObjects;
    /// <summary>
    /// Holds MineCraftDo, ShootTerrain, FogColor and FogDensity, all found with GetComponent on
    /// this object itself.
    /// </summary>
    public  UnityEngine.GameObject Terrains;
    /// <summary>
    /// Divisor of Screen.height that gives every button's height; set in Start and used by every
    /// button rectangle in OnGUI.
    /// </summary>
    public  float one;
    public  float two;
    /// <summary>
    /// Each Position field is the scroll offset of one menu's scroll view, fed into BeginScrollView
    /// and stored back from it so the offset survives between OnGUI calls; the bool after it says
    /// whether that submenu is drawn.
    /// </summary>
    private  UnityEngine.Vector2 menuPosition = UnityEngine.Vector2.zero;
    public  bool menu;
    private  UnityEngine.Vector2 AudioPosition = UnityEngine.Vector2.zero;
    private  bool aUdio;
    private  UnityEngine.Vector2 CarPosition = UnityEngine.Vector2.zero;
    private  bool Car;
    private  UnityEngine.Vector2 CamersPosition = UnityEngine.Vector2.zero;
    private  bool Camers;
    private  UnityEngine.Vector2 CharPlayerPosition = UnityEngine.Vector2.zero;
    private  bool CharPlayer;
    private  UnityEngine.Vector2 DisplayPosition = UnityEngine.Vector2.zero;
    private  bool Displaybool;
    private  UnityEngine.Vector2 GamePosition = UnityEngine.Vector2.zero;
    private  bool Gamebool;
    private  UnityEngine.Vector2 GameObjectPosition = UnityEngine.Vector2.zero;
    private  bool GameObjectbool;
    private  UnityEngine.Vector2 GameObjectMaterialPosition = UnityEngine.Vector2.zero;
    private  bool GameObjectMaterialbool;
    private  UnityEngine.Vector2 GameObjectMaterialTexturesPosition = UnityEngine.Vector2.zero;
    private  bool GameObjectMaterialTexturesbool;
    private  UnityEngine.Vector2 GameObjectMaterialPhysicsPosition = UnityEngine.Vector2.zero;
    private  bool GameObjectMaterialPhysicsbool;
    private  UnityEngine.Vector2 GameObjectTransformPosition = UnityEngine.Vector2.zero;
    private  bool GameObjectTransformbool;
    private  UnityEngine.Vector2 LightPosition = UnityEngine.Vector2.zero;
    private  bool Lightbool;
    private  UnityEngine.Vector2 TerrainPosition = UnityEngine.Vector2.zero;
    private  bool Terrainbool;
    private  UnityEngine.Vector2 TerrainFogPosition = UnityEngine.Vector2.zero;
    private  bool TerrainFogbool;
    /// <summary>
    /// The initial "Off" is never shown, because the fog block overwrites this label from
    /// RenderSettings.fog before drawing its button.
    /// </summary>
    private  string fog = "Off";
    public virtual  void  Start ()
    {
        // Chooses the divisor once: a 720-pixel-high screen gives one = 16 and 45-pixel buttons, a
        // 320-pixel one gives 9 and about 35.6. At exactly 480 neither branch assigns, so one
        // keeps its serialized value. Nothing here recalculates it if the screen size changes
        // later.
        if (UnityEngine.Screen.height > 480)
            this.one = 16;
        else
            if (UnityEngine.Screen.height < 480)
            this.one = 9;
    }
    
    /// <summary>
    /// Runs every frame, ahead of that frame's OnGUI calls: it first services the `on` request,
    /// then checks the two inputs that open the main menu.
    /// </summary>
    public virtual  void  Update ()
    {
        if (this.on)
        {
            // Vector3 is a struct, so the position must be copied, changed and assigned back;
            // writing transform.position.y directly does not compile. For a GUITexture the
            // position is in viewport units, so y 0.5 is half the screen height.
            UnityEngine.Vector3 texturesPosition = this.Textures.transform.position;
            texturesPosition.y = 0.5f;
            this.Textures.transform.position = texturesPosition;
            // Clearing the flag makes the move happen once per request instead of every frame.
            this.on = false;
        }
        //menu
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Q))
            this.menu = true;
        //Platform check mobile
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
        {
            // Touch is checked only on Android; on other platforms the Q key, which GetKeyDown
            // reports only on the frame it goes down, is the sole way to open the menu. Opening
            // the main menu this way leaves any submenu flags as they are.
            int c = UnityEngine.Input.touchCount;
            for (int i = 0; i < c; i++)
            {
                // Only the Began phase counts, so a finger held on the button opens the menu once
                // instead of every frame; HitTest compares the touch's screen position with the
                // GUITexture's screen rectangle, and any of several simultaneous touches can
                // trigger it.
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                //First finger touched the screen && touch on the gameObject
                if (touch.phase == UnityEngine.TouchPhase.Began && this.Textures.guiTexture.HitTest(touch.position))
                    this.menu = true;
            }
        }
    }
    
    /// <summary>
    /// Unity may call OnGUI several times per frame, once per GUI event, and GUI.Button returns
    /// true only on the event that completes a click. The blocks below are plain ifs run in order,
    /// so a flag set true in one block draws a later block in the same call, while a flag for an
    /// earlier block takes effect on the next call.
    /// </summary>
    public virtual  void  OnGUI ()
    {
        // Loads the skin asset named GuiSkin from a Resources folder on every call and applies it
        // to all controls drawn after this line.
        UnityEngine.GUI.skin = (UnityEngine.GUISkin)UnityEngine.Resources.Load("GuiSkin");
        //Main Menu
        if (this.menu == true)
        {
            // The window sits near the top-left corner, half the screen wide and a third high; on
            // 1280 by 720, integer division gives x 6, y 3 and a 640 by 240 window. Its content is
            // 320 units tall for eight buttons spaced 40 apart, so the list scrolls vertically
            // inside the window.
            this.menuPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.menuPosition, new UnityEngine.Rect(0, 0, 110, 320));
            //Audio
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Audio"))
            {
                // The Audio block comes later in this method, so the submenu is drawn in this same
                // OnGUI call rather than one call later.
                this.menu = false;
                this.aUdio = true;
            }
            //Camer
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Camera"))
            {
                // The same switch applies to every main-menu entry: the chosen submenu's flag goes
                // true and menu goes false, so only one level stays drawn.
                this.Camers = true;
                this.menu = false;
            }
            //Car
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 80, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Car"))
            {
                this.Car = true;
                this.menu = false;
            }
            //Character Player
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 120, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Character Player"))
            {
                this.CharPlayer = true;
                this.menu = false;
            }
            //Display
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 160, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Display"))
            {
                this.Displaybool = true;
                this.menu = false;
            }
            //Game
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 200, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Game"))
            {
                this.Gamebool = true;
                this.menu = false;
            }
            //GameObject
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 240, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Game Object"))
            {
                // Game Object opens the deepest branch: from there Material leads to Textures or
                // Physics, and Transform to its own submenu.
                this.GameObjectbool = true;
                this.menu = false;
            }
            //Terrain
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 280, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Terrain"))
            {
                this.Terrainbool = true;
                this.menu = false;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back is drawn after EndScrollView, so its rectangle is in screen coordinates: on
                // 1280 by 720 it is 320 wide at y 720 / 2.85, about 252.6, just below the window's
                // bottom edge at 243. Closing the main menu moves Textures directly, with the same
                // copy-and-assign step Update uses, instead of through `on`.
                this.menu = false;
                UnityEngine.Vector3 pos = this.Textures.transform.position;
                pos.y = 0.5f;
                this.Textures.transform.position = pos;
            }
        }
        //Audio
        if (this.aUdio)
        {
            // Four buttons spaced 40 apart fit the 160-unit content height; each enables one
            // component on Auduo.
            this.AudioPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.AudioPosition, new UnityEngine.Rect(0, 0, 110, 160));
            //Add Audio
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Add Audio"))
            {
                ((Audioo)this.Auduo.GetComponent(typeof(Audioo))).enabled = true;
                // A tool button closes every menu: menu is already false here, the submenu flag is
                // cleared, and `on` makes the next Update reposition Textures. The menu stays shut
                // until Q or a touch reopens it.
                this.menu = false;
                this.aUdio = false;
                this.on = true;
            }
            //Loop
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Loop"))
            {
                ((Loop)this.Auduo.GetComponent(typeof(Loop))).enabled = true;
                // Same pattern as Add Audio, for the Loop component on the same object.
                this.menu = false;
                this.aUdio = false;
                this.on = true;
            }
            //Pitch
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 80, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Pitch"))
            {
                ((Pitch)this.Auduo.GetComponent(typeof(Pitch))).enabled = true;
                // Pitch follows the same close-and-request sequence as the other audio tools.
                this.menu = false;
                this.aUdio = false;
                this.on = true;
            }
            //Volume
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 120, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Volume"))
            {
                ((Volume)this.Auduo.GetComponent(typeof(Volume))).enabled = true;
                this.menu = false;
                this.aUdio = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back in a first-level submenu returns to the main menu; the main-menu block has
                // already run in this call, so the main menu appears on the next OnGUI call.
                this.menu = true;
                this.aUdio = false;
            }
        }
        //Car menu
        if (this.Car)
        {
            // Single-button submenu, so its content height is one 40-unit row.
            this.CarPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.CarPosition, new UnityEngine.Rect(0, 0, 110, 40));
            //Color
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Color"))
            {
                ((Car_color)this.Cars.GetComponent(typeof(Car_color))).enabled = true;
                // Unlike the Audio buttons this leaves menu untouched, but menu is already false
                // whenever this submenu was reached through the main menu.
                this.Car = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                this.menu = true;
                this.Car = false;
            }
        }
        //Camers
        if (this.Camers)
        {
            // Both camera tools are components on Camer, each enabled by its own button at content
            // y 0 and 40.
            this.CamersPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.CamersPosition, new UnityEngine.Rect(0, 0, 110, 40));
            //Field
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Field"))
            {
                ((Field)this.Camer.GetComponent(typeof(Field))).enabled = true;
                // Enabling the tool closes the camera submenu and requests the Textures reposition
                // on the next Update.
                this.Camers = false;
                this.on = true;
            }
            //Far
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Far"))
            {
                ((Fars)this.Camer.GetComponent(typeof(Fars))).enabled = true;
                this.Camers = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                this.menu = true;
                this.Camers = false;
            }
        }
        //CharPlayer
        if (this.CharPlayer)
        {
            // Jump and Speed Player enable components on characterPlayer, found with GetComponent
            // on that object only.
            this.CharPlayerPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.CharPlayerPosition, new UnityEngine.Rect(0, 0, 110, 40));
            //Jump
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Jump"))
            {
                ((Jump)this.characterPlayer.GetComponent(typeof(Jump))).enabled = true;
                // Closing the submenu and setting `on` is the same hand-off every tool button
                // performs.
                this.CharPlayer = false;
                this.on = true;
            }
            //Speed Player
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Speed Player"))
            {
                ((SpeedPlayer)this.characterPlayer.GetComponent(typeof(SpeedPlayer))).enabled = true;
                this.CharPlayer = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                this.menu = true;
                this.CharPlayer = false;
            }
        }
        //Display
        if (this.Displaybool)
        {
            // The Fps button flips the static FPSDISPLAY.on flag and leaves this submenu open,
            // unlike the tool buttons; because the flag is static it is shared by every reader of
            // FPSDISPLAY rather than tied to an instance.
            this.DisplayPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.DisplayPosition, new UnityEngine.Rect(0, 0, 110, 40));
            //Fps
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Fps"))
                if (FPSDISPLAY.on == false)
                    FPSDISPLAY.on = true;
                else
                    if (FPSDISPLAY.on)
                    FPSDISPLAY.on = false;
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back is the only way out of the Display submenu, since the Fps button changes no
                // menu flags.
                this.menu = true;
                this.Displaybool = false;
            }
        }
        //Game Menu
        if (this.Gamebool)
        {
            // Reset Level passes levelname to Application.LoadLevel and changes no menu flags
            // here; Time enables Game_time found anywhere under game.
            this.GamePosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.GamePosition, new UnityEngine.Rect(0, 0, 110, 40));
            //Reset Level
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Reset Level"))
                UnityEngine.Application.LoadLevel(this.levelname);
            //Time
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Time"))
            {
                ((Game_time)this.game.GetComponentInChildren(typeof(Game_time))).enabled = true;
                // After Time, the Game submenu closes and the Textures reposition is requested.
                this.Gamebool = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                this.menu = true;
                this.Gamebool = false;
            }
        }
        //GameObject Menu
        if (this.GameObjectbool)
        {
            // Nine buttons spaced 40 apart match the 360-unit content height. Color, Copy,
            // Destroy, IsTrigger, Parents and Scale each enable the first matching component found
            // under GameObjects.
            this.GameObjectPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.GameObjectPosition, new UnityEngine.Rect(0, 0, 110, 360));
            //Color
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Color"))
            {
                ((Colors)this.GameObjects.GetComponentInChildren(typeof(Colors))).enabled = true;
                // Each tool closes this submenu and sets `on`, leaving no menu open.
                this.GameObjectbool = false;
                this.on = true;
            }
            //Copy
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Copy"))
            {
                ((Copy)this.GameObjects.GetComponentInChildren(typeof(Copy))).enabled = true;
                this.GameObjectbool = false;
                this.on = true;
            }
            //Destroy
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 80, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Destroy"))
            {
                ((Destro)this.GameObjects.GetComponentInChildren(typeof(Destro))).enabled = true;
                this.GameObjectbool = false;
                this.on = true;
            }
            //Is Trigger
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 120, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "IsTrigger"))
            {
                ((isTrigger)this.GameObjects.GetComponentInChildren(typeof(isTrigger))).enabled = true;
                this.GameObjectbool = false;
                this.on = true;
            }
            //Material
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 160, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Material"))
            {
                // Material opens a deeper submenu instead of a tool; its block comes later in this
                // method, so it is drawn in this same call.
                this.GameObjectbool = false;
                this.GameObjectMaterialbool = true;
            }
            //Parent
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 200, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Parents"))
            {
                ((Parents)this.GameObjects.GetComponentInChildren(typeof(Parents))).enabled = true;
                this.GameObjectbool = false;
                this.on = true;
            }
            //Scale
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 240, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Scale"))
            {
                ((SetScale_object)this.GameObjects.GetComponentInChildren(typeof(SetScale_object))).enabled = true;
                this.GameObjectbool = false;
                this.on = true;
            }
            //Shatter
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 280, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Shatter"))
            {
                // SendMessage calls a method named Daer on every MonoBehaviour attached to
                // GameObjects itself, not on its children; with the default option Unity logs an
                // error when no component has such a method.
                this.GameObjects.SendMessage("Daer");
                this.GameObjectbool = false;
                this.on = true;
            }
            //Transform
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 320, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Transform"))
            {
                // Transform opens its own submenu, which is drawn later in this same call.
                this.GameObjectTransformbool = true;
                this.GameObjectbool = false;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back returns to the main menu, which appears on the next call because its block
                // has already run.
                this.menu = true;
                this.GameObjectbool = false;
            }
        }
        //Game Object Material
        if (this.GameObjectMaterialbool)
        {
            // Textures and Physics lead one level deeper, while Scale is a tool that enables the
            // Set component found under GameObjects.
            this.GameObjectMaterialPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.GameObjectMaterialPosition, new UnityEngine.Rect(0, 0, 110, 160));
            //Texture
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Textures"))
            {
                // The Textures block comes after this one, so the next level is drawn in this same
                // call.
                this.GameObjectMaterialbool = false;
                this.GameObjectMaterialTexturesbool = true;
            }
            //Physics
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Physics"))
            {
                // The Physics block also comes later, so it too is drawn in this same call.
                this.GameObjectMaterialbool = false;
                this.GameObjectMaterialPhysicsbool = true;
            }
            //Scale
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 80, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Scale"))
            {
                ((Set)this.GameObjects.GetComponentInChildren(typeof(Set))).enabled = true;
                // Scale closes the Material submenu and, like the other tools, asks Update to
                // reposition Textures.
                this.GameObjectMaterialbool = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back here goes up one level to the Game Object submenu, not to the main menu;
                // that block is earlier, so it appears on the next call.
                this.GameObjectbool = true;
                this.GameObjectMaterialbool = false;
            }
        }
        //Game Object Material Texture
        if (this.GameObjectMaterialTexturesbool)
        {
            // Nine texture buttons at content y 0 to 320 fill the 360-unit content height; each
            // enables a different component found under GameObjects.
            this.GameObjectMaterialTexturesPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.GameObjectMaterialTexturesPosition, new UnityEngine.Rect(0, 0, 110, 360));
            //Brick
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Brick"))
            {
                ((Brick)this.GameObjects.GetComponentInChildren(typeof(Brick))).enabled = true;
                // The order of these two assignments does not matter, since both flags are only
                // read later, in Update or on later OnGUI calls.
                this.on = true;
                this.GameObjectMaterialTexturesbool = false;
            }
            //Concrete
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Concrete"))
            {
                ((Concrete)this.GameObjects.GetComponentInChildren(typeof(Concrete))).enabled = true;
                this.on = true;
                this.GameObjectMaterialTexturesbool = false;
            }
            //Floor
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 80, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Floor"))
            {
                ((Floor)this.GameObjects.GetComponentInChildren(typeof(Floor))).enabled = true;
                this.on = true;
                this.GameObjectMaterialTexturesbool = false;
            }
            //Marble
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 120, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Marble"))
            {
                ((Marble)this.GameObjects.GetComponentInChildren(typeof(Marble))).enabled = true;
                this.GameObjectMaterialTexturesbool = false;
                this.on = true;
            }
            //Ornam
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 160, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Ornam"))
            {
                ((Ornam)this.GameObjects.GetComponentInChildren(typeof(Ornam))).enabled = true;
                this.on = true;
                this.GameObjectMaterialTexturesbool = false;
            }
            //Painting
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 200, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Painting"))
            {
                ((Painting)this.GameObjects.GetComponentInChildren(typeof(Painting))).enabled = true;
                this.on = true;
                this.GameObjectMaterialTexturesbool = false;
            }
            //Road's
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 240, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Roads"))
            {
                ((Roads)this.GameObjects.GetComponentInChildren(typeof(Roads))).enabled = true;
                this.on = true;
                this.GameObjectMaterialTexturesbool = false;
            }
            //Rock
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 280, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Rock"))
            {
                ((Rock)this.GameObjects.GetComponentInChildren(typeof(Rock))).enabled = true;
                this.on = true;
                this.GameObjectMaterialTexturesbool = false;
            }
            //Wood
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 320, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Wood"))
            {
                ((Wood)this.GameObjects.GetComponentInChildren(typeof(Wood))).enabled = true;
                this.GameObjectMaterialTexturesbool = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back goes up to the Material submenu, whose block ran earlier, so it reappears
                // on the next call.
                this.GameObjectMaterialTexturesbool = false;
                this.GameObjectMaterialbool = true;
            }
        }
        //Game Object Material Physics Material
        if (this.GameObjectMaterialPhysicsbool)
        {
            // Physics offers a single Ball choice in one 40-unit row.
            this.GameObjectMaterialPhysicsPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.GameObjectMaterialPhysicsPosition, new UnityEngine.Rect(0, 0, 110, 40));
            //Ball
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Ball"))
            {
                ((Physics_material)this.GameObjects.GetComponentInChildren(typeof(Physics_material))).enabled = true;
                // The static nomer is set after the component is enabled, so code that runs during
                // enabling still sees the previous value, while its later frames see 1.
                Physics_material.nomer = 1;
                this.GameObjectMaterialPhysicsbool = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back returns to the Material submenu on the next call.
                this.GameObjectMaterialbool = true;
                this.GameObjectMaterialPhysicsbool = false;
            }
        }
        //Game Object Transform
        if (this.GameObjectTransformbool)
        {
            // Three transform tools spaced 40 apart fill the 120-unit content height.
            this.GameObjectTransformPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.GameObjectTransformPosition, new UnityEngine.Rect(0, 0, 110, 120));
            //Look me
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Look_Me"))
            {
                ((Look_me)this.GameObjects.GetComponentInChildren(typeof(Look_me))).enabled = true;
                // Look_Me, like the other transform tools, closes the submenu and sets `on`.
                this.on = true;
                this.GameObjectTransformbool = false;
            }
            //Rotate
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Rotate"))
            {
                ((Rotate)this.GameObjects.GetComponentInChildren(typeof(Rotate))).enabled = true;
                this.on = true;
                this.GameObjectTransformbool = false;
            }
            //Translate
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 80, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Translate"))
            {
                ((Translates)this.GameObjects.GetComponentInChildren(typeof(Translates))).enabled = true;
                this.GameObjectTransformbool = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back goes up to the Game Object submenu rather than the main menu.
                this.GameObjectTransformbool = false;
                this.GameObjectbool = true;
            }
        }
        //Terrain menu
        if (this.Terrainbool)
        {
            // Cube building and Make Crater enable components on Terrains itself; Fog opens a
            // further submenu.
            this.TerrainPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.TerrainPosition, new UnityEngine.Rect(0, 0, 110, 120));
            //Cube building
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Cube building"))
            {
                ((MineCraftDo)this.Terrains.GetComponent(typeof(MineCraftDo))).enabled = true;
                // Choosing a terrain tool closes all menus until Q or a touch reopens them.
                this.Terrainbool = false;
                this.on = true;
            }
            //Make Crater
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Make Crater"))
            {
                ((ShootTerrain)this.Terrains.GetComponent(typeof(ShootTerrain))).enabled = true;
                this.Terrainbool = false;
                this.on = true;
            }
            //Fog
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 80, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Fog"))
            {
                // The fog block comes later in this method, so it is drawn in this same call.
                this.TerrainFogbool = true;
                this.Terrainbool = false;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back returns to the main menu on the next OnGUI call.
                this.menu = true;
                this.Terrainbool = false;
            }
        }
        //Terrain Fog
        if (this.TerrainFogbool)
        {
            // The first button's label doubles as the fog state. It is taken from RenderSettings.fog
            // on each pass, so it matches the fog the scene loaded with or another script set.
            this.TerrainFogPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(UnityEngine.Screen.width / 200, UnityEngine.Screen.height / 200, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 3), this.TerrainFogPosition, new UnityEngine.Rect(0, 0, 110, 40));
            // Because the label is refreshed just before the button, "Off" in the test below
            // always means fog is currently off, so a click turns it on, and "On" means the
            // reverse.
            this.fog = UnityEngine.RenderSettings.fog ? "On" : "Off";
            //Fog Button
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), this.fog))
                if (this.fog == "Off")
                {
                    // Writing RenderSettings.fog changes the scene-wide fog at once; updating the
                    // label as well keeps the rest of this call consistent with the new state.
                    UnityEngine.RenderSettings.fog = true;
                    this.fog = "On";
                }
                else
                    if (this.fog == "On")
                {
                    // The toggle leaves the fog submenu open, so it can be flipped repeatedly.
                    UnityEngine.RenderSettings.fog = false;
                    this.fog = "Off";
                }
            //Color
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 40, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Color"))
            {
                ((FogColor)this.Terrains.GetComponent(typeof(FogColor))).enabled = true;
                // Color and Density enable components on Terrains and close the fog submenu like
                // other tools.
                this.TerrainFogbool = false;
                this.on = true;
            }
            //Density
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 80, UnityEngine.Screen.width / 2.15f, UnityEngine.Screen.height / this.one), "Density"))
            {
                ((FogDensity)this.Terrains.GetComponent(typeof(FogDensity))).enabled = true;
                this.TerrainFogbool = false;
                this.on = true;
            }
            //close
            UnityEngine.GUI.EndScrollView();
            //Back
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.85f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / this.one), "Back"))
            {
                // Back goes up to the Terrain submenu, whose block ran earlier in this call, so it
                // reappears on the next call.
                this.Terrainbool = true;
                this.TerrainFogbool = false;
            }
        }
    }
    
    public virtual  void  Main ()
    {
    }
    
}
