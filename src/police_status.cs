/*
 * Runs the chase difficulty from the player's object. Each frame it shows distance as four times
 * the floored z position, raises the level from exp, and spawns police cars for level 1 or 2. It
 * also cycles a barricade and a second obstacle ahead of the player. Main must run before Update,
 * since it finds the star and text objects and starts both obstacle timers. Each obstacle timer
 * counts down, parks at zero while the obstacle sits 45 units ahead, and restarts once the player
 * is more than 13 units past it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class police_status : MonoBehaviour
{
	private GUITexture star1;
	private GUITexture star2;
	private GUITexture star3;
	private GUITexture star4;
	private GUITexture star5;
	private GUIText goldT;
	public int level;
	public int exp;
	public int gold;
	public GameObject cop1;
	public GameObject cop2;
	public int cop1c;
	public int cop2c;
	private float tdt;
	private GameObject auto_baricade;
	private float baric;
	private GameObject shipi;
	private float shipic;

	public virtual void Update()
	{
		tdt = Time.deltaTime;
		goldT.text = (Mathf.Floor(transform.position.z) * 4) + " m";
		// The thresholds are strict: exp 71 gives level 2 and exp 201 gives level 3. Level 3
		// matches neither spawn branch below.
		if (exp > 70)
		{
			level = 2;
		}
		if (exp > 200)
		{
			level = 3;
		}
		if (level == 1)
		{
			level1();
		}
		if (level == 2)
		{
			level2();
		}
		Baricade();
		Shipis();
	}

	public virtual void level1()
	{
		GameObject Gobj;
		Color starColor = star1.color;
		starColor.a = 0.5f;
		star1.color = starColor;
		// Spawns at most one car per frame until the counter reaches 2. The integer Random.Range
		// excludes its upper bound, so the z offset is -25 to -16 and x is -2 to 1.
		if (cop1c < 2)
		{
			Gobj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(cop1, transform.position + new Vector3(0, 0, UnityEngine.Random.Range(-25, -15)), cop1.transform.rotation);
			int laneX = UnityEngine.Random.Range(-2, 2);
			Vector3 copPos = Gobj.transform.position;
			copPos.x = laneX;
			Gobj.transform.position = copPos;
			cop1c++;
		}
	}

	public virtual void level2()
	{
		GameObject Gobj;
		GameObject Gobj2;
		Color starColor = star2.color;
		starColor.a = 0.5f;
		star2.color = starColor;
		if (cop1c < 1)
		{
			Gobj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(cop1, transform.position + new Vector3(0, 0, UnityEngine.Random.Range(-25, -15)), cop1.transform.rotation);
			int laneX = UnityEngine.Random.Range(-2, 2);
			Vector3 copPos = Gobj.transform.position;
			copPos.x = laneX;
			Gobj.transform.position = copPos;
			cop1c++;
		}
		// The second car type is spawned the same way, up to two of them.
		if (cop2c < 2)
		{
			Gobj2 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(cop2, transform.position + new Vector3(0, 0, UnityEngine.Random.Range(-25, -15)), cop2.transform.rotation);
			int laneX2 = UnityEngine.Random.Range(-2, 2);
			Vector3 copPos2 = Gobj2.transform.position;
			copPos2.x = laneX2;
			Gobj2.transform.position = copPos2;
			cop2c++;
		}
	}

	public virtual void Baricade()
	{
		if (!(baric <= 0))
		{
			baric -= tdt;
		}
		// A negative timer means it has just run out. The barricade is placed and the timer is
		// pinned at exactly 0, which marks it active for the check below and stops further
		// countdown.
		if (!(baric >= 0))
		{
			auto_baricade.transform.position = transform.position + new Vector3(0, 0, 45);
			int centerX = 0;
			Vector3 baricadePos = auto_baricade.transform.position;
			baricadePos.x = centerX;
			auto_baricade.transform.position = baricadePos;
			GetComponent<car_resp>().enabled = false;
			baric = 0;
		}
		if (!(transform.position.z <= auto_baricade.transform.position.z + 13) && baric == 0)
		{
			GetComponent<car_resp>().enabled = true;
			// Integer division shortens the wait at higher levels; for example, level 2 gives 15
			// to 34 seconds.
			baric = UnityEngine.Random.Range(30 / level, 70 / level);
			int hiddenY = 111;
			Vector3 hiddenPos = auto_baricade.transform.position;
			hiddenPos.y = hiddenY;
			auto_baricade.transform.position = hiddenPos;
			auto_baricade.GetComponent<auto_baricade1>().refresh = 0;
		}
	}

	public virtual void Shipis()
	{
		if (!(shipic <= 0))
		{
			shipic -= tdt;
		}
		if (!(shipic >= 0))
		{
			shipi.transform.position = transform.position + new Vector3(0, 0, 45);
			// The obstacle starts at the player's x and is then clamped into -1.5 to 1.5.
			if (!(shipi.transform.position.x <= 1.5f))
			{
				float maxX = 1.5f;
				Vector3 rightPos = shipi.transform.position;
				rightPos.x = maxX;
				shipi.transform.position = rightPos;
			}
			if (!(shipi.transform.position.x >= -1.5f))
			{
				float minX = -1.5f;
				Vector3 leftPos = shipi.transform.position;
				leftPos.x = minX;
				shipi.transform.position = leftPos;
			}
			shipi.GetComponent<shipi1>().enabled = false;
			GetComponent<car_resp>().enabled = false;
			shipic = 0;
		}
		if (!(transform.position.z <= shipi.transform.position.z + 13) && shipic == 0)
		{
			GetComponent<car_resp>().enabled = true;
			shipic = UnityEngine.Random.Range(30 / level, 70 / level);
			int hiddenY = 111;
			Vector3 hiddenPos = shipi.transform.position;
			hiddenPos.y = hiddenY;
			shipi.transform.position = hiddenPos;
			shipi.GetComponent<shipi1>().enabled = false;
		}
	}

	public virtual void Main()
	{
		star1 =  (GameObject.Find("star1").GetComponent<GUITexture>());
		star2 =  (GameObject.Find("star2").GetComponent<GUITexture>());
		star3 =  (GameObject.Find("star3").GetComponent<GUITexture>());
		star4 =  (GameObject.Find("star4").GetComponent<GUITexture>());
		star5 =  (GameObject.Find("star5").GetComponent<GUITexture>());
		goldT = (GameObject.Find("gold").GetComponent<GUIText>());
		gold = 0;
		auto_baricade = GameObject.Find("auto_baricade");
		// The first waits are 30 to 69 seconds, whatever the level.
		baric = UnityEngine.Random.Range(30, 70);
		shipi = GameObject.Find("shipi");
		shipic = UnityEngine.Random.Range(30, 70);
	}
}
