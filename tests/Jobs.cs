/*
 * Checks the police_status and rotate_z scripts by building scenes with Program.Scene, then
 * stepping them with Program.Frame or with direct Update calls. GameObject.Find returns the newest
 * object of a name, so each test sees its own new scene while older scenes stay in the shared
 * list. DriveUntil steps frames until a condition holds, and AssertRaisedOncePassed then checks
 * the obstacle.
 */
using System;
using UnityEngine;
using Xunit;

// One test a job, each on a scene of its own from the example, run as the engine runs it.
// One class, so that the tests take turns with the engine's shared time and scene.
public class Jobs
{
	// Frames of driving until done, for at most 80 s: the first roadblock and strip wait under 70 s.
	private static void DriveUntil((police_status driver, rotate_z flipper) scene, Func<bool> done)
	{
		// Set on each call, since the rotate_z test leaves deltaTime at 0.3.
		Time.deltaTime = 0.02f;
		// done is checked before each frame, so no frame runs if it already holds; 4000 frames of
		// 0.02 s make the 80 s cap.
		for (int frame = 0; frame < 4000 && !done(); frame++)
		{
			Program.Frame(scene.driver, scene.flipper);
		}
	}

	// Raised in the first frame that the car is over 13 units past it (a frame drives 0.2).
	private static void AssertRaisedOncePassed(Transform car, Transform obstacle)
	{
		// A y of 111 marks the obstacle as raised.
		Assert.Equal(111, obstacle.position.y);
		// The first frame over 13 puts the gap in (13, 13.2]; the bounds leave room for float
		// error.
		Assert.InRange(car.position.z - obstacle.position.z, 12.9f, 13.3f);
	}

	[Fact]
	public void DistanceLabelShowsFourMetresAUnit()
	{
		police_status driver = Program.Scene(0, 0).driver;
		// Set directly, and Update is called alone, so z stays exactly 12.7: 12 whole units times
		// 4 gives "48 m".
		driver.transform.position = new Vector3(0, 0, 12.7f);
		driver.Update();
		Assert.Equal("48 m", GameObject.Find("gold").GetComponent<GUIText>().text);
	}

	[Fact]
	public void WantedLevelRisesWithExpDimsItsStarAndNeverFalls()
	{
		police_status driver = Program.Scene(0, 0).driver;
		driver.Update();
		// At level 1, star1 is dimmed from the scene's alpha of 1 to 0.5.
		Assert.Equal(0.5f, GameObject.Find("star1").GetComponent<GUITexture>().color.a);
		driver.exp = 71;
		driver.Update();
		Assert.Equal(2, driver.level);
		Assert.Equal(0.5f, GameObject.Find("star2").GetComponent<GUITexture>().color.a);
		driver.exp = 201;
		driver.Update();
		Assert.Equal(3, driver.level);
		driver.exp = 0;
		driver.Update();
		Assert.Equal(3, driver.level);
	}

	[Fact]
	public void CopCarsSpawnBehindTheDriverByLevel()
	{
		police_status driver = Program.Scene(0, 0).driver;
		GameObject newest = driver.cop1;
		for (int spawn = 0; spawn < 2; spawn++)
		{
			driver.Update();
			// Find returns the newest cop1, so a different object means a new spawn.
			Assert.NotSame(newest, GameObject.Find("cop1"));
			newest = GameObject.Find("cop1");
			Assert.InRange(newest.transform.position.z, -25, -16);
			Assert.Contains(newest.transform.position.x, new[] { -2f, -1f, 0f, 1f });
		}
		// A third Update at level 1 spawns no more.
		driver.Update();
		Assert.Same(newest, GameObject.Find("cop1"));

		driver = Program.Scene(71, 0).driver;
		driver.Update();
		driver.Update();
		Assert.Equal((1, 2), (driver.cop1c, driver.cop2c));
		Assert.NotSame(driver.cop2, GameObject.Find("cop2"));

		// At exp 201, the first Update spawns neither cop.
		driver = Program.Scene(201, 0).driver;
		driver.Update();
		Assert.Same(driver.cop1, GameObject.Find("cop1"));
		Assert.Same(driver.cop2, GameObject.Find("cop2"));
	}

	[Fact]
	public void RoadblockComesAheadThenRisesOncePassed()
	{
		var scene = Program.Scene(0, 1);
		Transform car = scene.driver.transform, roadblock = GameObject.Find("auto_baricade").transform;
		car_resp steering = scene.driver.gameObject.GetComponent<car_resp>();
		auto_baricade1 timer = roadblock.gameObject.GetComponent<auto_baricade1>();
		// Set to 5 here; the end of the test expects it back at 0.
		timer.refresh = 5;
		// The roadblock starts at the origin, so a z above 0 means it has come out.
		DriveUntil(scene, () => roadblock.position.z > 0);
		// The car's x is 1, yet the roadblock comes out at x 0, 45 ahead of the car.
		Assert.Equal(new Vector3(0, 0, car.position.z + 45), roadblock.position);
		Assert.False(steering.enabled);
		DriveUntil(scene, () => roadblock.position.y == 111);
		AssertRaisedOncePassed(car, roadblock);
		// Unless the spike strip came out in this same frame and turned car_resp off again.
		Assert.True(steering.enabled || GameObject.Find("shipi").transform.position.z == car.position.z + 45);
		Assert.Equal(0, timer.refresh);
	}

	[Theory]
	[InlineData(3f, 1.5f)]
	[InlineData(-3f, -1.5f)]
	public void SpikeStripComesAheadWithinTheRoadThenRisesOncePassed(float carX, float stripX)
	{
		var scene = Program.Scene(0, carX);
		Transform car = scene.driver.transform, strip = GameObject.Find("shipi").transform;
		car_resp steering = scene.driver.gameObject.GetComponent<car_resp>();
		DriveUntil(scene, () => strip.position.z > 0);
		Assert.Equal(new Vector3(stripX, 0, car.position.z + 45), strip.position);
		Assert.False(strip.gameObject.GetComponent<shipi1>().enabled);
		Assert.False(steering.enabled);
		DriveUntil(scene, () => strip.position.y == 111);
		AssertRaisedOncePassed(car, strip);
		Assert.True(steering.enabled);
	}

	[Fact]
	public void RotateZFlipsHalfATurnEachTimeSpeedSecondsPass()
	{
		rotate_z flipper = Program.Scene(0, 0).flipper;
		Time.deltaTime = 0.3f;
		// The loop stops at the first frame where z leaves 0, within four frames (1.2 s at speed
		// 1).
		for (int frame = 0; frame < 4 && flipper.transform.rotation.eulerAngles.z == 0; frame++)
		{
			flipper.Update();
		}
		Assert.Equal(180, flipper.transform.rotation.eulerAngles.z);
		for (int frame = 0; frame < 3; frame++)
		{
			flipper.Update();
			Assert.Equal(180, flipper.transform.rotation.eulerAngles.z);
		}
		flipper.Update();
		// Rotate adds 180 to 180, and the modulo wraps 360 to 0.
		Assert.Equal(0, flipper.transform.rotation.eulerAngles.z);
	}
}
