// Drives each script through the example's scene and the stand-in's frame step.
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Mouse offsets are from the screen centre that Build sets; buttons stay held for every frame
	/// of the run.
	/// </summary>
	static void Run(int frames, float mouseX = 0, float mouseY = 0, string buttons = "")
	{
		Input.mousePosition = new Vector3(512 + mouseX, 384 + mouseY, 0);
		Input.mouseButtons = buttons;
		for (int i = 0; i < frames; i++)
			Scene.Step(1 / 60f);
	}

	static GameObject[] Clones(string name) => Scene.objects.Where(o => o.name.StartsWith(name + "(Clone)")).ToArray();

	/// <summary>
	/// World up of the transform; the tests read an x above 0.5 as banking to the right.
	/// </summary>
	static Vector3 Up(Transform t) => t.rotation * new Vector3(0, 1, 0);

	[Fact]
	public void FlightMoverTurnsAndBanksRightAndDrawsItsSpeedInRed()
	{
		FlightMover plane = (FlightMover)Program.Build("FlightMover");
		Run(60, mouseX: 200);
		Assert.True(plane.transform.forward.x > 0.2f && plane.transform.position.x > 0);
		Assert.True(Up(plane.transform).x > 0.5f);
		Assert.StartsWith("SPEED : 0.5KMPH\n HEIGHT ", GUI.text);
		Assert.EndsWith("Feets joy>>", GUI.text);
		Assert.Equal(Color.red, plane.TextStyle.normal.textColor);
	}

	[Fact]
	public void FlightMover1LeftClickFiresFlaresThatFollowAndBulletsThatFlyAhead()
	{
		FlightMover1 plane = (FlightMover1)Program.Build("FlightMover1");
		// One frame with the button down fires once; the 30 frames after it let the clones move.
		Run(1, buttons: "0");
		Run(30);
		string[] slots = { "FiringSlotF1", "FiringSlotF2", "FiringSlotF1_l1", "FiringSlotF1_l2" };
		// Compared as two-decimal strings, in slot order, so tiny float differences do not fail
		// the check.
		Assert.Equal(slots.Select(s => plane.transform.Find(s).position.ToString()), Clones("Flare").Select(f => f.transform.position.ToString()));
		Assert.All(Clones("Flare"), f => Assert.Same(plane.transform, f.transform.parent));
		Assert.Equal(4, Clones("Bullet").Length);
		// The expected value works out to 84 with the stub's fixedDeltaTime of 0.02.
		Assert.All(Clones("Bullet"), b => Assert.Equal(300 * 0.2f * 70 * Time.fixedDeltaTime, b.GetComponent<Rigidbody>().velocity.z, 3));
		Assert.All(Clones("Bullet"), b => Assert.True(b.transform.position.z > plane.transform.position.z + 20));
	}

	[Fact]
	public void AutoFlyBotsDropsABombAtOnceAtItsFirePosAndTurnsRight()
	{
		AutoFlyBots bot = (AutoFlyBots)Program.Build("AutoFlyBots");
		bot.A_speed = 0.2f;
		bot.mouse_x = 200;
		Run(1);
		// The bot is still at the origin on the first frame, so the bomb sits at firePos1_Enimy's
		// offset from Build.
		Assert.Equal("(0.00, -1.00, 0.00)", Clones("Bullet").Single().transform.position.ToString());
		Run(60);
		Assert.True(bot.transform.forward.x > 0 && bot.transform.position.z > 10);
	}

	[Fact]
	public void RandomDirectionFlyerTurnsAndBanksRight()
	{
		RandomDirectionFlyer flyer = (RandomDirectionFlyer)Program.Build("RandomDirectionFlyer");
		flyer.h_speed = 0.3f;
		Run(120);
		Assert.Equal(200, flyer.mouse_x);
		Assert.True(flyer.transform.forward.x > 0.1f && Up(flyer.transform).x > 0.5f);
		Assert.True(flyer.transform.position.z > 30);
	}

	[Fact]
	public void VehicleMoveTurnsByHorizontalAndDrivesByVertical()
	{
		VehicleMove vehicle = (VehicleMove)Program.Build("VehicleMove");
		Input.axes["Horizontal"] = -1;
		Input.axes["Vertical"] = 0.5f;
		Run(30);
		Input.axes.Clear();
		// (-0.5, 0, 0.87) is forward turned 30 degrees toward negative x.
		Assert.Equal("(-0.50, 0.00, 0.87)", vehicle.transform.forward.ToString());
		Assert.Equal("(-6.71, 0.00, 24.44)", vehicle.transform.position.ToString());
	}

	[Fact]
	public void SpeedRisesToFiveFallsToHalfAndBrakes()
	{
		FlightMover plane = (FlightMover)Program.Build("FlightMover");
		Run(600, buttons: "1");
		Assert.InRange(plane.speed, 5, 5.01f);
		Run(1000);
		Assert.Equal(0.5f, plane.speed);
		plane.speed = 2;
		Run(1, buttons: "2");
		// One frame with button 2 takes 0.055 off.
		Assert.Equal(1.945f, plane.speed, 4);
		plane.speed = 0.2f;
		// From 0.2, holding both buttons still ends at 0.5.
		Run(1, buttons: "12");
		Assert.Equal(0.5f, plane.speed);
	}

	[Theory]
	[InlineData(40, -40, 0, 0)]
	[InlineData(60, 0, 1, 0)]
	[InlineData(-60, 0, -1, 0)]
	[InlineData(0, 60, 0, 1)]
	[InlineData(0, -60, 0, -1)]
	public void MouseSteersOnlyBeyondFiftyPixelsFromTheCentre(float mouseX, float mouseY, int right, int up)
	{
		FlightMover plane = (FlightMover)Program.Build("FlightMover");
		Run(120, mouseX, mouseY);
		// Rounding to two places first turns small leftover components into a sign of 0.
		Assert.Equal(right, System.Math.Sign(System.Math.Round(plane.transform.forward.x, 2)));
		Assert.Equal(up, System.Math.Sign(System.Math.Round(plane.transform.forward.y, 2)));
	}

	[Fact]
	public void FiresOnlyOnTheFrameTheLeftButtonGoesDown()
	{
		Program.Build("FlightMover1");
		Run(3, buttons: "0");
		// Three held frames give 8 clones, one shot of 4 flares and 4 bullets, so only the first
		// frame fired; releasing and pressing again fires once more.
		Assert.Equal(8, Scene.objects.Count(o => o.name.EndsWith("(Clone)")));
		Run(1);
		Run(1, buttons: "0");
		Assert.Equal(16, Scene.objects.Count(o => o.name.EndsWith("(Clone)")));
	}

	[Fact]
	public void BotDropsABombEveryFiveSeconds()
	{
		Program.Build("AutoFlyBots");
		// 270 frames is 4.5 s, so only the bomb dropped at once exists; by 5.5 s there is a second
		// and by 10.5 s a third.
		Run(270);
		Assert.Single(Clones("Bullet"));
		Run(60);
		Assert.Equal(2, Clones("Bullet").Length);
		Run(300);
		Assert.Equal(3, Clones("Bullet").Length);
	}
}
