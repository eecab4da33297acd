using System;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene, calls Main and Start, then Update each frame.
/// Arguments: the driver's exp (default 0) and the car's x, its lane (default 0).
/// </summary>
public static class Program
{
	// The scene that police_status.Main looks up by name, with its inspector values set; then, as the
	// engine does on loading it, Main and Start.
	public static (police_status driver, rotate_z flipper) Scene(int exp, float x)
	{
		foreach (string star in new[] { "star1", "star2", "star3", "star4", "star5" })
		{
			new GameObject(star).AddComponent<GUITexture>().color = new Color { r = 1, g = 1, b = 1, a = 1 };
		}
		new GameObject("gold").AddComponent<GUIText>();
		new GameObject("auto_baricade").AddComponent<auto_baricade1>();
		new GameObject("shipi").AddComponent<shipi1>();
		GameObject car = new GameObject("car");
		car.transform.position = new Vector3(x, 0, 0);
		car.AddComponent<car_resp>();
		police_status driver = car.AddComponent<police_status>();
		driver.cop1 = new GameObject("cop1");
		driver.cop2 = new GameObject("cop2");
		driver.level = 1;
		driver.exp = exp;
		rotate_z flipper = new GameObject("flipper").AddComponent<rotate_z>();
		flipper.speed = 1;
		driver.Main();
		flipper.Start();
		return (driver, flipper);
	}

	// One frame: the car drives 10 units a second along z, then both scripts update.
	public static void Frame(police_status driver, rotate_z flipper)
	{
		driver.transform.position += Vector3.forward * (10 * Time.deltaTime);
		driver.Update();
		flipper.Update();
	}

	public static void Main(string[] args)
	{
		var (driver, flipper) = Scene(args.Length > 0 ? int.Parse(args[0]) : 0, args.Length > 1 ? float.Parse(args[1]) : 0);
		Time.deltaTime = 0.02f;
		for (int frame = 1; frame <= 7500; frame++)
		{
			Frame(driver, flipper);
			if (frame % 250 == 0)
			{
				Console.WriteLine(frame / 50 + " s: " + GameObject.Find("gold").GetComponent<GUIText>().text
					+ ", level " + driver.level
					+ ", star1 a " + GameObject.Find("star1").GetComponent<GUITexture>().color.a
					+ ", star2 a " + GameObject.Find("star2").GetComponent<GUITexture>().color.a
					+ ", cop1c " + driver.cop1c + ", cop2c " + driver.cop2c
					+ ", roadblock " + GameObject.Find("auto_baricade").transform.position
					+ ", spikes " + GameObject.Find("shipi").transform.position
					+ ", car_resp " + driver.gameObject.GetComponent<car_resp>().enabled
					+ ", z angle " + flipper.transform.rotation.eulerAngles.z);
			}
		}
	}
}
