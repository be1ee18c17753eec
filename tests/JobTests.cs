using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	// Starts the game afresh, as the example host does, and plays the commands; returns what the
	// host printed.
	static string Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		EndingScreen.levelbool = false;
		Host.Start();
		foreach (string command in commands)
			Host.Run(command);
		return output.ToString();
	}

	static GameObject Obj(string name)
	{
		return Engine.objects.LastOrDefault(o => o.name == name);
	}

	[Fact]
	public void LevelOneIsWonByLoadingTheJeepThenTheCougar()
	{
		Play("click play", "click levels 1", "enter LandRover_1 Trailer", "enter body_1 Trailer");
		Assert.Equal("TryAgain", Engine.scene);
		Assert.True(Obj("imageComplete").activeSelf);
		Assert.True(Obj("nextBtn").activeSelf);
		Assert.False(Obj("tryBtn").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("levelNumb"));
	}
}
