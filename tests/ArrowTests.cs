/*
 * Drives fresh arrows through Host and checks their rotation, their visibility, how they find a
 * target and how their texture scrolls.
 */
using UnityEngine;
using Xunit;

public class ArrowTests
{
	[Fact]
	public void PointsToTargetTurnsWhenReversingAndHidesNearIt()
	{
		var arrow = Host.CreateArrow();
		Host.Frame(arrow, 10, 0, false);
		// With forward fixed at +z, a target on +x gives -90 and one at -z gives 180; reversing
		// toward +x flips the angle to 90.
		Assert.Equal(-90, arrow.arrow.transform.localEulerAngles.z, 3);
		Assert.True(arrow.arrow.activeSelf);
		Host.Frame(arrow, 0, -10, false);
		Assert.Equal(180, arrow.arrow.transform.localEulerAngles.z, 3);
		Host.Frame(arrow, 10, 0, true);
		Assert.Equal(90, arrow.arrow.transform.localEulerAngles.z, 3);
		Host.Frame(arrow, 2, 2, false);
		Assert.False(arrow.arrow.activeSelf);
	}

	[Fact]
	public void FindsNewTargetAfterOldIsGone()
	{
		var arrow = Host.CreateArrow();
		arrow.Target = null;
		// FindGameObjectWithTag returns the latest tagged object, so Update should pick this one
		// and not the one CreateArrow made.
		var target = new GameObject { tag = "Target" };
		Host.Send(arrow, "Update");
		Assert.Same(target, arrow.Target);
	}

	[Fact]
	public void MarkerOffsetGrowsEachFrame()
	{
		// deltaTime is static and stays at 0.5 for later tests. Two Updates, 1.0 in all, should
		// bring the y offset to 0.2.
		Time.deltaTime = 0.5f;
		var arrow = Host.CreateArrow();
		Host.Send(arrow, "Update");
		Host.Send(arrow, "Update");
		Assert.Equal(0.2, arrow.destinationPoint_Materials[0].mainTextureOffset.y, 5);
	}
}
