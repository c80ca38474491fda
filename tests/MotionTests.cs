/*
 * Covers camera following, movement scripts, mouse and touch dragging, timed helpers and the
 * falling-block builder. Each case sets them up on bare objects and checks position, rotation,
 * velocity or component state after a set number of frames. Prefab and Waiting serve the last
 * case. The prefabs are inactive, gravity-free box bodies, and Waiting returns the body found at
 * the spawn point (25, 30, 0).
 */
using UnityEngine;
using Xunit;

/// <summary>Camera, motion and helpers.</summary>
public class MotionTests : Scene
{
	[Fact]
	public void CameraFollowsTargetWithOffsetsAndLooksAtIt()
	{
		// For a target at (1, 2, 3) the camera lands at (16, 17, 18), which adds 15 on each axis.
		// Its forward is -1/√3 on each axis, so it faces back at the target.
		Transform target = Obj("Target").transform;
		target.position = new Vector3(1, 2, 3);
		SmoothFixFollow follow = Add<SmoothFixFollow>("Camera");
		follow.target = target;
		Engine.Frame();
		Near(follow.transform.position, 16, 17, 18);
		Near(follow.transform.forward, -0.57735f, -0.57735f, -0.57735f);
	}

	[Fact]
	public void CameraWithoutTargetStaysPut()
	{
		SmoothFixFollow follow = Add<SmoothFixFollow>("Camera");
		follow.transform.position = new Vector3(1, 1, 1);
		Engine.Frame();
		Near(follow.transform.position, 1, 1, 1);
	}

	[Fact]
	public void FollowersCopyOrFaceTheirTargetOnEnabledAxes()
	{
		// The follower copies the target's position and its forward, which is +x after the
		// 90-degree turn about y. The facer at the origin points along (4, 5, 3)/√50. The shadow
		// copies x and z but keeps its own y of 9 because shadowY is false.
		Transform target = Obj("Target").transform;
		target.position = new Vector3(4, 5, 3);
		target.Rotate(0, 90, 0);
		FollowTransform follow = Add<FollowTransform>("Follower");
		follow.targetTransform = target;
		follow.faceForward = true;
		Add<FaceTarget>("Facer").lookTarget = target;
		shadowtarget shadow = Add<shadowtarget>("Shadow");
		shadow.target = target;
		shadow.shadowY = false;
		shadow.transform.position = new Vector3(0, 9, 0);
		Engine.Frame();
		Near(follow.transform.position, 4, 5, 3);
		Near(follow.transform.forward, 1, 0, 0);
		Near(GameObject.Find("Facer").transform.forward, 0.56569f, 0.70711f, 0.42426f);
		Near(shadow.transform.position, 4, 9, 3);
	}

	[Fact]
	public void HomingBodyHitsTargetAndCameraWatchesItForTwoSeconds()
	{
		SmoothFixFollow follow = MainCamera(typeof(SmoothFixFollow)).GetComponent<SmoothFixFollow>();
		Transform target = Box("Target", 10).transform;
		GameObject body = Obj("Rocket", typeof(SphereCollider), typeof(Rigidbody));
		HomeTarget home = body.AddComponent<HomeTarget>();
		home.mytarget = target;
		Engine.Frame();
		body.SendMessage("Launch");
		Vector3 before = Vector3.zero;
		// The loop runs until Fired clears, for at most 200 frames, and before holds the last
		// velocity before the hit. The hit cuts the velocity to 1% of that value.
		for (int i = 0; i < 200 && home.Fired; i++)
		{
			before = body.rigidbody.velocity;
			Engine.Frame();
		}
		Assert.True(before.x > 10);
		Near(body.rigidbody.velocity, before.x * 0.01f, before.y * 0.01f, before.z * 0.01f);
		// On the hit, the camera switches to the target with xoffset 15 and time scale 0.99.
		// Between 95 and 105 frames later it returns to the body, xoffset 0 and time scale 1.
		Assert.Same(target, follow.target);
		Assert.Equal(15, follow.xoffset);
		Assert.Equal(0.99f, Time.timeScale);
		Frames(95);
		Assert.Same(target, follow.target);
		Frames(10);
		Assert.Same(body.transform, follow.target);
		Assert.Equal(0, follow.xoffset);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RandomMovementDriftsToANewPointEachDelay()
	{
		RandomMovement move = Add<RandomMovement>("Cube");
		move.moveDelay = 1;
		move.speed = 5;
		Engine.Frame();
		// The goal lies within ±10 on x and y and ±50 on z. After ten frames the cube is nearer to
		// it than the goal's distance from the origin. A new goal is chosen within 55 frames when
		// moveDelay is 1.
		Vector3 goal = move.randomPosition;
		Assert.InRange(goal.x, -10, 10);
		Assert.InRange(goal.y, -10, 10);
		Assert.InRange(goal.z, -50, 50);
		Frames(10);
		Assert.True(Vector3.Distance(move.transform.position, goal) < goal.magnitude);
		Frames(45);
		Assert.NotEqual(goal, move.randomPosition);
	}

	[Fact]
	public void TilesAnimateTheirTextureAfterTheWait()
	{
		Material tile = new Material(), scrolled = new Material();
		AnimateTileScript animate = Add<AnimateTileScript>("Tile");
		animate.AnimatedTile = tile;
		animate.StartWaiteTime = 1;
		ScrollingTile scroll = Add<ScrollingTile>("Scroll");
		scroll.AnimatedTile = scrolled;
		scroll.StartWaiteTime = 1;
		// Both scripts wait StartWaiteTime of 1, so nothing has changed at frame 45 and both are
		// animating by frame 55.
		Frames(45);
		Assert.Equal(1f, tile.mainTextureScale.x);
		Assert.Equal(0f, scrolled.mainTextureOffset.x);
		Frames(10);
		// The tile's x scale then follows cos(time) * 0.2 + 0.9. The scrolled offset grows, with a
		// y scale of 3.
		Assert.Equal(Mathf.Cos(Time.time) * 0.2f + 0.9f, tile.mainTextureScale.x, 3);
		Assert.True(scrolled.mainTextureOffset.x > 0);
		Assert.Equal(3f, scrolled.mainTextureScale.y);
	}

	[Fact]
	public void BodyTurnsKinematicAndDebrisCleansItselfAfterCountdowns()
	{
		GameObject body = Obj("Body", typeof(Rigidbody));
		body.AddComponent<AutoKinimatic>().countdowntime = 1;
		SelfClean debris = Add<SelfClean>("Debris");
		// SelfClean removes its object between frames 3 and 8. AutoKinimatic with countdown 1
		// turns the body kinematic between frames 48 and 58.
		Frames(3);
		Assert.True(debris);
		Frames(5);
		Assert.False(debris);
		Frames(40);
		Assert.False(body.rigidbody.isKinematic);
		Frames(10);
		Assert.True(body.rigidbody.isKinematic);
	}

	[Fact]
	public void ImpactSoundPlaysOnceOnlyForItsTag()
	{
		GameObject block = Obj("Block", typeof(BoxCollider), typeof(Rigidbody), typeof(AudioSource));
		BlockImpact impact = block.AddComponent<BlockImpact>();
		impact.ImpactTag = "Ground";
		impact.ImpactClip = new AudioClip();
		Box("Crate", 0).tag = "Crate";
		Box("Ground", 10).tag = "Ground";
		// The block starts out touching the Crate and gets no sound. Its first contact with Ground
		// at 10 plays the clip. Leaving Ground and touching it again adds nothing, so exactly one
		// clip is recorded.
		Engine.Frame();
		Assert.Empty(block.GetComponent<AudioSource>().played);
		block.transform.position = new Vector3(10, 0, 0);
		Engine.Frame();
		block.transform.position = new Vector3(5, 0, 0);
		Engine.Frame();
		block.transform.position = new Vector3(10, 0, 0);
		Engine.Frame();
		Assert.Equal(new[] { impact.ImpactClip }, block.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void MouseDragsHitBodyOnXzAndSpinsIt()
	{
		Obj("Camera", typeof(Camera), typeof(DragEverything));
		Rigidbody box = Box("Box", 0, 0, 10).AddComponent<Rigidbody>();
		// The press at (10, 10) hits nothing. The press at (400, 240) hits the box and keeps it
		// kinematic while held.
		Input.mousePosition = new Vector3(10, 10, 0);
		Input.mouseButtons.Add(0);
		Engine.Frame();
		Assert.False(box.isKinematic);
		Input.mouseButtons.Clear();
		Engine.Frame();
		Input.mousePosition = new Vector3(400, 240, 0);
		Input.mouseButtons.Add(0);
		Engine.Frame();
		Assert.True(box.isKinematic);
		// Moving the mouse to 640 with Fire2 held moves the box to x 0.17321 at z 10 and turns it
		// 1.2 degrees about y. Releasing the button clears kinematic, and later mouse moves no
		// longer drag the box.
		Input.mousePosition = new Vector3(640, 240, 0);
		Input.buttons.Add("Fire2");
		Engine.Frame();
		Near(box.transform.position, 0.17321f, 0, 10);
		Assert.Equal(1.2f, box.transform.eulerAngles.y, 3);
		Input.mouseButtons.Clear();
		Engine.Frame();
		Assert.False(box.isKinematic);
		Input.mousePosition = new Vector3(400, 240, 0);
		Engine.Frame();
		Assert.Equal(0.17321f, box.transform.position.x, 3);
	}

	[Fact]
	public void HoverColoursAndDragFollowsTheMouseAtDepth()
	{
		MainCamera();
		GameObject box = Box("Box", 0, 0, 10);
		box.AddComponent<Renderer>().material.color = Color.red;
		box.AddComponent<MouseDrag>();
		// Hovering turns the red box blue. Dragging from 400 to 600 keeps z 10 and moves the box
		// to x 4.81125. Moving the mouse off restores red.
		Input.mousePosition = new Vector3(400, 240, 0);
		Engine.Frame();
		Assert.Equal(Color.blue, box.renderer.material.color);
		Input.mouseButtons.Add(0);
		Engine.Frame();
		Input.mousePosition = new Vector3(600, 240, 0);
		Engine.Frame();
		Near(box.transform.position, 4.81125f, 0, 10);
		Input.mouseButtons.Clear();
		Input.mousePosition = new Vector3(10, 10, 0);
		Engine.Frame();
		Assert.Equal(Color.red, box.renderer.material.color);
	}

	[Fact]
	public void TouchMovesOnlyMoveObjectsAndTranslatesByFingerMotion()
	{
		MainCamera(typeof(MoveOnTouch));
		GameObject grab = Box("Grab", 0, 0, 10), wall = Box("Wall", 3, 0, 10);
		grab.tag = "MoveObject";
		Transform mover = Add<TouchMove>("Mover").transform;
		// The wall is not tagged MoveObject, so dragging it leaves it at (3, 0, 10). The grab box
		// follows the finger to (4.33013, 1.29904, 9).
		Touch(TouchPhase.Began, wall);
		Touch(TouchPhase.Moved, new Vector2(600, 300));
		Near(wall.transform.position, 3, 0, 10);
		Touch(TouchPhase.Began, grab);
		Touch(TouchPhase.Moved, new Vector2(600, 300));
		Near(grab.transform.position, 4.33013f, 1.29904f, 9);
		// Once the touch ends, further moves leave the grab box in place. TouchMove moves its
		// object by the finger delta: (1, 0.5) ends at (6, 3, 0), six times the delta.
		Touch(TouchPhase.Ended, new Vector2(600, 300));
		Touch(TouchPhase.Moved, new Vector2(200, 100), new Vector2(1, 0.5f));
		Near(grab.transform.position, 4.33013f, 1.29904f, 9);
		Near(mover.position, 6, 3, 0);
	}

	[Fact]
	public void RocketMovesByAxesAndJoystickUntilGameEnds()
	{
		Joystick stick = Add<Joystick>("Stick");
		GameObject rocket = Obj("Rocket", typeof(Rigidbody));
		RigidRocketControl control = rocket.AddComponent<RigidRocketControl>();
		control.moveJoystick = stick;
		// The horizontal axis of 1 plus the upward joystick drag bring the rocket to (0.8, 0,
		// 0.2). OnEndGame freezes it there, resets the stick's y to 0 and disables the control.
		Input.axes["Horizontal"] = 1;
		Engine.Frame();
		Input.touches = new[] { new UnityEngine.Touch { phase = TouchPhase.Began, position = new Vector2(100, 100) } };
		Engine.Frame();
		Input.touches = new[] { new UnityEngine.Touch { phase = TouchPhase.Moved, position = new Vector2(100, 150) } };
		Frames(2);
		Near(rocket.transform.position, 0.8f, 0, 0.2f);
		rocket.SendMessage("OnEndGame");
		Frames(3);
		Near(rocket.transform.position, 0.8f, 0, 0.2f);
		Assert.Equal(0f, stick.position.y);
		Assert.False(control.enabled);
	}

	private static Transform Prefab(string name)
	{
		GameObject block = Obj(name, typeof(BoxCollider));
		block.AddComponent<Rigidbody>().useGravity = false;
		block.SetActive(false);
		return block.transform;
	}

	private static Rigidbody Waiting()
	{
		// The body whose collider lies within 0.1 of the spawn point. An empty result makes the
		// [0] index throw.
		return Physics.OverlapSphere(new Vector3(25, 30, 0), 0.1f)[0].rigidbody;
	}

	[Fact]
	public void BlocksWaitDropCycleShapesAndRotate()
	{
		MainCamera();
		WWGUIControl blocks = Obj("Blocks").AddComponent<WWGUIControl>();
		blocks.CubePrefab = Prefab("Square");
		blocks.RightLPrefab = Prefab("RightL");
		blocks.LeftLPrefab = Prefab("LeftL");
		blocks.PlankPrefab = Prefab("Plank");
		Engine.Frame();
		// The first block waiting is a Square. Drop Block turns its gravity on, and after the
		// dropped block is moved away a new gravity-free block waits.
		Rigidbody first = Waiting();
		Assert.Equal("Square", first.name);
		Press("Drop Block");
		Assert.True(first.useGravity);
		first.transform.position = Vector3.zero;
		Assert.NotSame(first, Waiting());
		Assert.False(Waiting().useGravity);
		// Each shape button replaces the waiting block, so only one body remains at the spawn
		// point, the last one chosen.
		foreach (string shape in new[] { "Square", "RightL", "LeftL", "Plank" })
		{
			Press(shape);
			Engine.Frame();
		}
		Assert.Equal("Square", Waiting().name);
		Assert.Single(Physics.OverlapSphere(new Vector3(25, 30, 0), 0.1f));
		// ">" turns the waiting block to 270, which is -90, and two presses of "<" bring it to 90.
		Press(">");
		Assert.Equal(270f, Waiting().transform.eulerAngles.z, 2);
		Press("<");
		Press("<");
		Assert.Equal(90f, Waiting().transform.eulerAngles.z, 2);
	}
}
