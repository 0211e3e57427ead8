using UnityEngine;
using System.Collections;

// этот скрипт позволяет нам выстрелить из пушки

[System.Serializable]
public class Gun : MonoBehaviour
{
public AudioClip fireSound; // звук выстрела
public int clipSize = 10; // количество патронов в магазине
public int compTime = 1; // перезарядка
private int bullets;
public int clips = 10; // количество магазинов для перезарядки
public Transform barrel; // откуда будут вылетать снаряды
public Rigidbody projectile; // рэгдалбоди для снаряда
public float speed = 30; // скорость снаряда

public bool reload;

public virtual void Awake ()
	{
	// анимации для пушки
	animation["fire"].speed = 2; //анимация огня
	animation["idle"].wrapMode = WrapMode.Loop; // закольцовывание объекта при наблюдении
	animation["fire"].wrapMode = WrapMode.Once; //при перезарядке проигрывает цикл анимации 1 раз
	animation["reload"].wrapMode = WrapMode.Once; //при перезарядке проигрывает цикл анимации 1 раз
	animation.Play("idle", PlayMode.StopAll); // проигрывает анимации при условиях
	// Starts with a full clip; clips counts spare magazines separately.
	bullets = clipSize; // количество пуль из магазина

	}

public virtual void Update () 
	{
	// Firing and auto-reload still run at zero clips; that last reload takes clips to -1, which
	// ends this block.
	if (clips >= 0) // если количество магазинов не меньше нуля
	{
	// Requiring the idle animation limits firing to one shot per fire animation.
	if (Input.GetKey("e") && bullets >= 1 && animation.IsPlaying("idle")) SendMessage("Fire"); // если проигрывается анимация в состоянии покоя, то можно стрелять
	else if (bullets <= 0 && !reload) // если количество пуль в магазине заканчивается
		{
		// reload stays true until Reload refills the clip, so one empty clip starts only one
		// reload.
		reload = true; // флаг перезарядки
		SendMessage("Reload"); // запуск перезарядки
		SendMessage("InvokeReload");
		}
	else if (!animation.isPlaying) SendMessage("Idle"); // если анимация не проигрывается, то отсылаем сообщение в покое
}

// Caps bullets at clipSize, for example if clipSize is lowered in the Inspector while playing.
if (bullets > clipSize) bullets = clipSize; // если количество пуль превышает размер магазина, то ограничить его
if (clips < 0) SendMessage("Idle");
}


public virtual void  Fire() // Выстрел из пушки
{
animation.Play("fire"); // Проигрывается анимация
bullets--;
Rigidbody rocket = Instantiate(projectile, barrel.position, barrel.rotation) as Rigidbody;  // вылет снаряда
// Velocity follows this object's local X axis, not the barrel's facing; speed 30 gives 30 units
// per second.
rocket.velocity = transform.TransformDirection(new Vector3(speed, 0, 0)); // скорость снаряда
if (fireSound) AudioSource.PlayClipAtPoint(fireSound, transform.position); // проигрывается звук
  
}

public virtual IEnumerator  Reload() // перезарядка пушки
{
animation.Play("reload", PlayMode.StopAll); // проигрывается анимация перезарядки
// Bullets refill only once the reload clip's full length has elapsed.
yield return new WaitForSeconds ( animation["reload"].length); // ожидаем типо подгрузка пушки
bullets = clipSize; // магазин заполняется патронами
reload = false;
}

public virtual void  Idle() // покой пушки
{
animation.Play("idle"); // проигрывается анимация покоя
}

public virtual void  InvokeReload() // количество магазинов
{
clips--;

}

public virtual void OnGUI() // отображения количества патрон
{
// The boxes sit 110 px from the right edge, and 30 and 70 px above the bottom.
GUI.Box(new Rect(Screen.width-110,Screen.height-30,100,25),"Clips left " +clips);
GUI.Box(new Rect(Screen.width-110,Screen.height-70,100,25),"Bullets left " +bullets);

}


}
