/*
 * Checks the weapons: the switcher cycling three weapon sets, the gravity gun, the fire button and
 * its Fire notification, the firearms, tank cannon, laser and crosshair colour. Helpers build
 * objects with short animation clips, gravity-free projectile templates parked at y -100, and the
 * switcher with its three sets. Post sends a named notification through NotificationCenter's
 * default centre, then runs one frame so the receiver acts. Static flags such as
 * FireButton.RIFLEACTIVE are shared by every test, and SceneTest's constructor resets them. Test
 * parallelization is disabled for the assembly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Group F: weapons.
public class WeaponTests : SceneTest
{
    readonly Camera camera;

    public WeaponTests()
    {
        camera = MainCamera();
        Player();
    }

    static Animation Animated(GameObject go, params string[] clips)
    {
        var animation = go.AddComponent<Animation>();
        // Every clip is 0.3 seconds long, so draw, shoot and reload animations finish quickly in
        // frames.
        foreach (var clip in clips) animation.AddClip(new AnimationClip { length = 0.3f }, clip);
        return animation;
    }

    // A prefab body kept out of the way, as the scene's assets are.
    static Rigidbody Projectile(string name)
    {
        var go = new GameObject(name);
        // Parked far below the aim line with gravity off, so the template stays put and is never
        // hit by rays.
        go.transform.position = new Vector3(0, -100, 0);
        var body = go.AddComponent<Rigidbody>();
        body.useGravity = false;
        return body;
    }

    // The switch button with the three weapon sets, as the scene holds them.
    static Smenagun WeaponSets()
    {
        var button = Button("Switch", 0.1f, 0.9f);
        var switcher = button.gameObject.AddComponent<Smenagun>();
        switcher.SwitchButton = button;
        switcher.gravitygun = Animated(new GameObject("Gravity gun"), "gravityDraw").gameObject;
        switcher.gravitygun_gui = new GameObject("Gravity GUI");
        switcher.function_gun = Animated(new GameObject("Function gun"), "FunctionDraw").gameObject;
        switcher.function_gun_gui = new GameObject("Function GUI");
        switcher.gun_ass = Animated(new GameObject("Assault gun"), "HS10_DRAG").gameObject;
        return switcher;
    }

    static void Post(Component sender, string name)
    {
        NotificationCenter.DefaultCenter().PostNotification(sender, name);
        // The frame lets the receiver act before the caller asserts.
        Host.Frame();
    }

    [Fact]
    public void SmenagunCyclesTheWeaponSets()
    {
        var switcher = WeaponSets();
        var sets = new[] { switcher.gravitygun, switcher.function_gun, switcher.gun_ass };
        Host.Frame();
        // After the first frame only the gravity gun set is active.
        Assert.Equal(new[] { true, false, false }, sets.Select(s => s.activeSelf));

        // R and the switch button both advance the cycle: gravity, function, assault, then gravity
        // again. Each set plays its draw clip as it appears.
        Input.Key(KeyCode.R);
        Host.Frame();
        Assert.Equal(new[] { false, true, false }, sets.Select(s => s.activeSelf));
        Assert.True(switcher.function_gun.animation.IsPlaying("FunctionDraw"));
        Tap(switcher.SwitchButton);
        Assert.Equal(new[] { false, false, true }, sets.Select(s => s.activeSelf));
        Assert.True(switcher.gun_ass.animation.IsPlaying("HS10_DRAG"));
        Input.Key(KeyCode.R);
        Host.Frame();
        Assert.Equal(new[] { true, false, false }, sets.Select(s => s.activeSelf));
        Assert.True(switcher.gravitygun.animation.IsPlaying("gravityDraw"));

        // With GunActive 1, neither R nor the button may switch. The index stays 1 and the button
        // dims to alpha 0.1.
        switcher.GunActive = 1;
        Input.Key(KeyCode.R);
        Tap(switcher.SwitchButton);
        Assert.Equal(1, switcher.GunIndex);
        Assert.Equal(0.1f, switcher.SwitchButton.color.a);
    }

    [Fact]
    public void GravityGunGrabsHoldsAndThrows()
    {
        var gun = new GameObject("Gravity gun").AddComponent<GravityGunController>();
        gun.camera1 = camera;
        gun.gun = Animated(new GameObject("Gun model"), "gravitygun_anim_2").gameObject;
        gun.lineRenderer = new GameObject("Beam").AddComponent<LineRenderer>();
        gun.Shoot = Button("Shoot", 0.9f, 0.3f);
        gun.shoot_obj = gun.Shoot.gameObject;
        gun.key = Button("Key", 0.9f, 0.1f);
        gun.GunSwitchObject = Button("Switch", 0.1f, 0.9f);
        // The switcher stays disabled; only its GunActive flag is read, as the gun's switch lock.
        var switcher = Disabled<Smenagun>(gun.GunSwitchObject.gameObject);
        gun.jostic1 = new GameObject("Joystick");
        gun.moveTouchPad = gun.jostic1.AddComponent<Joystick>();
        gun.Trail = new GameObject("Trail").transform;
        gun.throwForce1 = 25;
        var target = Target(new Vector3(0, 0, 5));
        var body = target.AddComponent<Rigidbody>();
        Host.Frame();
        // Shooting with nothing held must log nothing.
        Tap(gun.Shoot);
        Assert.Empty(Host.Log);

        // The key grabs the cube 5 ahead. The expected result is a hold distance of 3, gravity
        // off, switching locked and the beam shown. Thirty frames later the cube must have been
        // pulled to under z 3.2.
        Tap(gun.key);
        Assert.Equal(3f, gun.pointDistance);
        Assert.False(body.useGravity);
        Assert.Equal(1, switcher.GunActive);
        Assert.True(gun.lineRenderer.enabled);
        Host.Frame(30);
        Assert.True(target.transform.position.z < 3.2f);

        // A second key tap throws at 40 along z, restores gravity and unlocks switching. Shoot
        // then leaves the velocity alone.
        Tap(gun.key);
        Assert.Equal(new Vector3(0, 0, 40), body.velocity);
        Assert.True(body.useGravity);
        Assert.Equal(0, switcher.GunActive);
        Tap(gun.Shoot);
        Assert.Equal(40f, body.velocity.z);

        // A cube tagged Car is held at 5 instead of 3. Shoot throws it at throwForce1, 25, and
        // hides the beam.
        target.tag = "Car";
        body.velocity = Vector3.zero;
        target.transform.position = new Vector3(0, 0, 5);
        Tap(gun.key);
        Assert.Equal(5f, gun.pointDistance);
        Tap(gun.Shoot);
        Assert.Equal(new Vector3(0, 0, 25), body.velocity);
        Assert.False(gun.lineRenderer.enabled);

        // On the desktop, Fire1 grabs as the key does; nothing is grabbed without it.
        Application.platform = RuntimePlatform.WindowsPlayer;
        target.tag = "Object";
        target.transform.position = new Vector3(0, 0, 5);
        Host.Frame();
        Assert.Equal(0, switcher.GunActive);
        Input.Button("Fire1");
        Host.Frame(3);
        Assert.Equal(1, switcher.GunActive);
        Assert.False(body.useGravity);
    }

    /// <summary>
    /// Counts Fire notifications, to show how many presses reached a weapon.
    /// </summary>
    class FireProbe : MonoBehaviour
    {
        public int fired;
        void Fire(Notification n) { fired++; }
    }

    [Fact]
    public void FireButtonPostsFireAndSwapsTheWeaponFlagsEveryFrame()
    {
        var button = Button("Fire");
        button.gameObject.AddComponent<FireButton>();
        var probe = new GameObject("Weapon").AddComponent<FireProbe>();
        NotificationCenter.DefaultCenter().AddObserver(probe, "Fire");
        Host.Frame();
        // The constructor sets SHOTGUNACTIVE false, so true after one frame shows the flags swap
        // each frame.
        Assert.True(FireButton.SHOTGUNACTIVE);

        // A moved touch on the button fires once. A new touch fires again, but a later tap in the
        // same pattern adds none, so the count stays 2.
        Input.Touch(TouchPhase.Moved, Centre(button));
        Host.Frame();
        Assert.True(FireButton.RIFLEACTIVE);
        Assert.Equal(1, probe.fired);
        Tap(button);
        Assert.True(FireButton.SHOTGUNACTIVE);
        Assert.Equal(2, probe.fired);
        Tap(button);
        Assert.Equal(2, probe.fired);
    }

    [Fact]
    public void AnInactiveWeaponSetDoesNotFire()
    {
        var fire = Button("Fire");
        fire.gameObject.AddComponent<FireButton>();
        var switcher = WeaponSets();
        switcher.GunIndex = 3;
        var rifle = new GameObject("Rifle");
        rifle.AddComponent<AudioSource>();
        new GameObject("Sparks").AddComponent<ParticleEmitter>().transform.parent = rifle.transform;
        var gun = rifle.AddComponent<AssaultRifle>();
        gun.gunAnimation = Animated(rifle, "Shoot", "Reload");
        var shotgun = Animated(new GameObject("Shotgun"), "Fire", "reload").gameObject;
        shotgun.AddComponent<AudioSource>();
        shotgun.AddComponent<Shotgun>();
        // Both firearms sit under the assault set, so they are active only while that set is.
        rifle.transform.parent = shotgun.transform.parent = switcher.gun_ass.transform;
        Host.Frame();

        // Two fingers on the button: one of them fires, whichever weapon flag is up that frame.
        System.Action press = () =>
        {
            Input.Touch(TouchPhase.Moved, Centre(fire));
            Input.Touch(TouchPhase.Began, Centre(fire), 1);
            Host.Frame();
        };
        // R leaves the assault set inactive, and the press then must not spend a bullet. Two more
        // R presses bring the set back with 15 still loaded.
        Input.Key(KeyCode.R);
        Host.Frame();
        Assert.False(switcher.gun_ass.activeInHierarchy);
        press();
        Input.Key(KeyCode.R);
        Host.Frame();
        Input.Key(KeyCode.R);
        Host.Frame();
        Assert.Equal(15, gun.GetBulletsLeft());
        // The GUI is expected to show the bullets left against 20.
        Assert.Equal(new[] { "", "15", "/", "20" }, GUI.Shown);
        press();
        Assert.Equal(14, gun.GetBulletsLeft());
        Assert.Equal(new[] { "", "14", "/", "20" }, GUI.Shown);
    }

    [Fact]
    public void AssaultRifleShootsAndReloads()
    {
        var rifle = new GameObject("Rifle");
        rifle.AddComponent<AudioSource>();
        var sparks = new GameObject("Sparks");
        sparks.AddComponent<ParticleEmitter>();
        sparks.AddComponent<ParticleAnimator>();
        sparks.transform.parent = rifle.transform;
        var gun = rifle.AddComponent<AssaultRifle>();
        gun.gunAnimation = Animated(rifle, "Shoot", "Reload");
        // A 0.5 s reload clip, two bullets a clip and a 0.5 s fire rate keep the frame counts
        // below small.
        gun.reload = new AnimationClip { length = 0.5f };
        gun.bulletsPerClip = 2;
        gun.fireRate = 0.5f;
        var enemy = new GameObject("Enemy").AddComponent<DamageProbe>();
        var target = Target(new Vector3(0, 0, 5));
        // The cube hangs under the enemy, so its 10 damage is expected on the parent's
        // DamageProbe.
        target.transform.parent = enemy.transform;
        var body = target.AddComponent<Rigidbody>();
        body.useGravity = false;
        Host.Frame();

        Post(gun, "Fire");
        Assert.Equal(1, gun.GetBulletsLeft());
        // The hit is expected to push the body by 10 times 0.02, i.e. 0.2 along z.
        Assert.Equal(10f * 0.02f, body.velocity.z, 4);
        // The hit spray is a clone that emits and destroys itself, while the original under the
        // rifle stays at the origin, empty.
        var spray = GameObject.Find("Sparks(Clone)");
        Assert.True(spray.GetComponent<ParticleEmitter>().particleCount > 0);
        Assert.True(spray.GetComponent<ParticleAnimator>().autodestruct);
        Assert.Equal(0, sparks.GetComponent<ParticleEmitter>().particleCount);
        Assert.Equal(Vector3.zero, sparks.transform.position);
        Assert.Equal(10f, enemy.total);

        // 25 frames pass the fire rate, so the second shot empties the clip. The reload refills it
        // to 2 only after 55 frames, using one of 10 clips.
        Host.Frame(25);
        Post(gun, "Fire");
        Assert.Equal(0, gun.GetBulletsLeft());
        Host.Frame(45);
        Assert.Equal(0, gun.GetBulletsLeft());
        Host.Frame(10);
        Assert.Equal(2, gun.GetBulletsLeft());
        Assert.Equal(9, gun.clips);

        // A rifle with no hit particles under it still has a full clip.
        var bare = new GameObject("Bare rifle");
        bare.AddComponent<AudioSource>();
        var plain = bare.AddComponent<AssaultRifle>();
        plain.gunAnimation = Animated(bare, "Shoot", "Reload");
        Host.Frame();
        Post(plain, "Fire");
        Assert.Equal(14, plain.GetBulletsLeft());
    }

    [Fact]
    public void ShotgunFiresARoundOfRaysAndReloads()
    {
        var shotgun = new GameObject("Shotgun");
        Animated(shotgun, "Fire", "reload");
        shotgun.AddComponent<AudioSource>();
        var gun = shotgun.AddComponent<Shotgun>();
        gun.key1 = Button("Switch");
        var switcher = Disabled<Smenagun>(gun.key1.gameObject);
        gun.bulletsPerClip = 1;
        var enemy = Target(new Vector3(0, 0, 5)).AddComponent<DamageProbe>();
        Host.Frame();
        Assert.Equal(new[] { "", "1", "/", "20" }, GUI.Shown);

        Post(gun, "Fire");
        // One blast hits the enemy once per ray. Switching stays locked until the reload ends
        // within 100 frames, and the clip count drops from 20 to 19.
        Assert.Equal(gun.shotCount, enemy.hits);
        Assert.Equal(1, switcher.GunActive);
        Host.Frame(100);
        Assert.Equal(0, switcher.GunActive);
        Assert.Equal(new[] { "", "1", "/", "19" }, GUI.Shown);

        // A reload asked for with bullets left does not keep switching blocked.
        Post(gun, "Reload");
        Assert.Equal(0, switcher.GunActive);
        Assert.Equal(new[] { "", "1", "/", "18" }, GUI.Shown);
    }

    [Fact]
    public void GunFiresWhileEIsHeldAndReloads()
    {
        var go = new GameObject("Gun");
        Animated(go, "fire", "idle", "reload");
        var gun = go.AddComponent<Gun>();
        gun.clipSize = 2;
        gun.barrel = new GameObject("Barrel").transform;
        gun.barrel.position = new Vector3(0, 1, 0);
        gun.projectile = Projectile("Shell");
        Host.Frame();

        // Ten frames holding e with clipSize 2 launch only two shells, at 30 along x.
        Input.Hold("e", true);
        Host.Frame(10);
        Input.Hold("e", false);
        var shells = GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == "Shell(Clone)").ToArray();
        Assert.Equal(2, shells.Length);
        Assert.Equal(new Vector3(30, 0, 0), shells[0].rigidbody.velocity);
        // Twenty frames later the reload has taken a clip, 10 to 9, and refilled to 2.
        Host.Frame(20);
        Assert.Equal(9, gun.clips);
        Assert.Contains("Clips left 9", GUI.Shown);
        Assert.Contains("Bullets left 2", GUI.Shown);

        // On the last clip a shot still waits for its fire animation.
        gun.clips = 0;
        Input.Hold("e", true);
        Host.Frame(3);
        Input.Hold("e", false);
        Host.Frame();
        Assert.Contains("Bullets left 1", GUI.Shown);
    }

    [Fact]
    public void TankShootFiresOnlyWhileDriven()
    {
        var tank = new GameObject("Tank").AddComponent<VehicleBehaviourScript>();
        var cannon = new GameObject("Cannon").AddComponent<TankShoot>();
        cannon.tank = tank;
        cannon.projectile = Projectile("Shell");
        Host.Frame();

        // The cannon must not fire while the tank is not driven.
        Post(cannon, "Fire");
        Assert.Null(GameObject.Find("Shell(Clone)"));
        tank.oncar = true;
        // Once driven, one shell leaves at 20 along z and ammo drops to 19. An immediate second
        // Fire adds no shell, and 50 frames later ammo is still 19.
        Post(cannon, "Fire");
        Assert.Equal(new Vector3(0, 0, 20), GameObject.Find("Shell(Clone)").rigidbody.velocity);
        Assert.Equal(19, cannon.ammoCount);
        Post(cannon, "Fire");
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "Shell(Clone)");
        Host.Frame(50);
        Assert.Equal(19, cannon.ammoCount);
    }

    [Fact]
    public void LaserFliesAlongForward()
    {
        var laser = Tool<LaserFunction>();
        // Turning 90 degrees about y points forward along +x, so the laser must fly at (20, 0, 0).
        laser.transform.rotation = Quaternion.Euler(0, 90, 0);
        laser.laser = Projectile("Laser");
        Tap(laser.knopka);
        Assert.Equal(new Vector3(20, 0, 0), GameObject.Find("Laser(Clone)").rigidbody.velocity);
    }

    [Theory]
    [InlineData("Object", 0f, 1f, 0f)]
    [InlineData("Enemy", 1f, 0f, 0f)]
    public void CrosshairColourFollowsWhatIsAimed(string tag, float r, float g, float b)
    {
        // The crosshair sits at screen centre over the cube. An Object turns it green and an Enemy
        // red.
        var aim = Button("Aim", 0.5f, 0.5f).gameObject.AddComponent<AimColor>();
        Target(new Vector3(0, 0, 5), tag);
        Host.Frame();
        Assert.Equal(new Color(r, g, b), aim.guiTexture.color);
    }
}
