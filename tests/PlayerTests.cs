using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class PlayerTests : Scene
{
	[Fact]
	public void HumanPlayerSteersWhileNearestJumpsOnceAndKicksAlongX()
	{
		var ball = Body("top", 0, 2, 0);
		var player = Add<centreOfMass1>("Player1");
		player.ball = ball.transform;
		// The controlled body is 1 from the ball and its teammates 5 and 6, so it is the nearest
		// and reacts fully to input.
		player.rb.position = new Vector3(-1, 2, 0);
		player.rb2.position = new Vector3(-5, 2, 0);
		player.rb3.position = new Vector3(-6, 2, 0);
		CrossPlatformInputManager.SetAxis("Horizontal", 1);
		CrossPlatformInputManager.SetAxis("Vertical", -0.4f);
		Frame();
		// Full right input gives x 1.25, as for player 2 when nearest, and Vertical -0.4 gives z
		// -0.5.
		Near(new Vector3(1.25f, -2.5f, -0.5f), player.rb.centerOfMass);
		Assert.Equal((true, 30), (player.PlayerText.activeSelf, Application.targetFrameRate));
		player.jump();
		player.anim.Play();
		Touch(player, ball);
		// With the kick animation playing, touching the ball sets its velocity to (0.8, 0.6, 0),
		// toward +x.
		Near(new Vector3(0.8f, 0.6f, 0), ball.velocity);
		Assert.True(Playing(player.KickSound));
	}

	[Fact]
	public void PlayerTwoFallsBackWhenNotNearestWaitsForALandingAndKicksOnlyWhileTheKickPlays()
	{
		var ball = Body("top", 0, 2, 0);
		var player = Add<centreOfMass2>("Player2");
		player.ball = ball.transform;
		// Player 2 starts 5 from the ball, with teammates nearer, so it leans less, to (0.5, -2.5,
		// -0.3), and hides its text; moving it onto the ball makes it the nearest.
		player.rb.position = new Vector3(-5, 2, 0);
		player.rb2.position = new Vector3(-1, 2, 0);
		player.rb3.position = new Vector3(1, 2, 0);
		CrossPlatformInputManager.SetAxis("Horizontal2", 1);
		Frame();
		Near(new Vector3(0.5f, -2.5f, -0.3f), player.rb.centerOfMass);
		Assert.False(player.PlayerText.activeSelf);
		player.rb.position = new Vector3(0, 2, 0);
		Frame();
		Near(new Vector3(1.25f, -2.5f, 0), player.rb.centerOfMass);
		Assert.True(player.PlayerText.activeSelf);

		player.jump();
		// A second jump before landing adds nothing, so the velocity stays at 80.
		player.jump();
		Assert.Equal(80, player.rb.velocity.y);
		Touch(player, ball);
		// A touch while the kick animation is not playing leaves the ball still.
		Near(new Vector3(), ball.velocity);
		// Touching another body counts as a landing, so the next jump adds another 80, for 160.
		Touch(player, Body("Player1", 0, 0, 0));
		player.jump();
		Assert.Equal(160, player.rb.velocity.y);
		player.anim.Play();
		Touch(player, ball);
		// Player 2 kicks toward -x with the same strength, -0.8.
		Assert.Equal(-0.8f, ball.velocity.x, 4);
	}

	static T Computer<T>(string kit, float x, float y) where T : Component, new()
	{
		// Each computer player is named Rakip1 and gets its own body. If its type has a public
		// rakipF field, that object gets a renderer whose texture name is the kit; the keeper
		// passes null, and a keeper with no such field gets no renderer.
		var ai = Add<T>("Rakip1");
		ai.gameObject.AddComponent<Rigidbody>().position = new Vector3(x, y, 0);
		var kitHolder = (GameObject)typeof(T).GetField("rakipF")?.GetValue(ai);
		if (kitHolder != null) kitHolder.AddComponent<SkinnedMeshRenderer>().material = new Material { mainTexture = new Texture { name = kit } };
		return ai;
	}

	static float Shot(string kit)
	{
		var ai = Computer<RakipAI>(kit, 0, 2);
		var ball = Body("top", 3, 2, 0);
		ai.ball = ball.transform;
		ai.anim = ai.Leg.GetComponent<Animation>();
		// 1.1 s is enough for the "real" kit's first jump and leg animation, so the touch that
		// follows counts as a kick.
		Run(1.1f);
		Touch(ai, ball);
		return ball.velocity.x;
	}

	[Fact]
	public void ComputerPlayerChasesJumpsOnItsKitsPeriodAndKicks()
	{
		var ai = Computer<RakipAI>("real", 0, 2);
		var ball = Body("top", 3, 2, 0);
		ai.ball = ball.transform;
		ai.anim = ai.Leg.GetComponent<Animation>();
		Frame();
		// The "real" kit gives a frekans of 1.6 and a shoot value of 66.
		Assert.Equal((1.6f, 66f), (ai.frekans, ai.shoot));
		Near(new Vector3(0.6f, -2.5f, 0), ai.rb.centerOfMass);
		// No jump at 0.9 s and a jump of 80 by 1.1 s, with the jumped flag set and the leg
		// animation playing.
		Run(0.9f);
		Assert.Equal(0, ai.rb.velocity.y);
		Run(0.2f);
		Assert.Equal((80f, true, true), (ai.rb.velocity.y, ai.jumped, ai.anim.isPlaying));
		Touch(ai, ball);
		Near(new Vector3(-1.32f, 0.6f, 0), ball.velocity);
		Assert.True(Playing(ai.KickSound));
	}

	[Fact]
	public void WeakestKitShootsSofterThanStrongest()
	{
		// The "inter" kit sends the ball at -0.8 along x, the "real" kit at -1.32.
		Assert.Equal(-0.8f, Shot("inter"), 4);
		Assert.Equal(-1.32f, Shot("real"), 4);
	}

	[Fact]
	public void ComputerPlayerSkipsJumpsWhenHighOrFastAndFallsBackWhenFar()
	{
		var high = Computer<RakipAI>("real", 0, 2.8f);
		var fast = Computer<RakipAI>("real", 0, 2);
		fast.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -3);
		high.ball = fast.ball = Body("top", 20, 2, 5).transform;
		// The teammates are 1 from the ball and this body 20, so it falls back, leaning to (1,
		// -2.5, -1).
		high.rb2.position = high.rb3.position = new Vector3(19, 2, 5);
		Run(1.1f);
		// Neither jumps: one starts 2.8 up and the other moves at -3 along z, so the vertical
		// speeds stay 0.
		Assert.Equal((0f, -3f), (high.rb.velocity.y, fast.rb.velocity.y + fast.rb.velocity.z));
		Assert.False(high.jumped || fast.jumped);
		Near(new Vector3(1, -2.5f, -1), high.rb.centerOfMass);
	}

	[Fact]
	public void KeeperGuardsNearItsGoalJumpsFromMainAndClearsHighBalls()
	{
		var keeper = Computer<RakipAIKaleci>(null, 5, 2);
		var ball = Body("top", 20, 2, 0);
		keeper.ball = ball.transform;
		keeper.rb.position = new Vector3(5, 2, 1);
		Frame();
		// Far from the ball, the keeper leans to (1, -2.2, -0.3); within 1.1 s it has jumped from
		// Main to a vertical speed of 80.
		Near(new Vector3(1, -2.2f, -0.3f), keeper.rb.centerOfMass);
		Run(1.1f);
		Assert.Equal(80, keeper.rb.velocity.y);
		keeper.rb.position = new Vector3(12, 3, 0);
		Frame();
		Near(new Vector3(0.8f, -2.2f, 0), keeper.rb.centerOfMass);
		Touch(keeper, ball);
		// At height 3 the keeper clears the ball to (-2, 0.6, 0) and plays its kick sound.
		Near(new Vector3(-2, 0.6f, 0), ball.velocity);
		Assert.True(Playing(keeper.KickSound));
	}

	[Fact]
	public void FallenKeeperIsPutBackAndALowKeeperDoesNotClear()
	{
		var keeper = Computer<RakipAIKaleci>(null, 12, -2.5f);
		var ball = Body("top", 20, 2, 0);
		keeper.ball = ball.transform;
		Frame();
		// A keeper below the field is put back at (12, 3, 0) on its first frame.
		Near(new Vector3(12, 3, 0), keeper.rb.position);
		keeper.rb.position = new Vector3(12, 2.7f, 0);
		// At height 2.7 the keeper's touch leaves the ball still and silent.
		Touch(keeper, ball);
		Near(new Vector3(), ball.velocity);
		Assert.False(Playing(keeper.KickSound));
	}

	[Fact]
	public void JumperJumpsUnderTheBallLeansToItAndSoundsItsKick()
	{
		var jumper = Computer<e>("inter", 0, 2);
		var ball = Body("top", 1, 9, 0);
		jumper.ball = ball.transform;
		Frame();
		// With the "inter" kit and the ball at (1, 9, 0), the jumper jumps on the first frame,
		// plays its leg animation and leans toward the ball at x 0.2.
		Assert.Equal((3.22f, 80f, true, true), (jumper.frekans, jumper.rb.velocity.y, jumper.jumped, jumper.Leg.GetComponent<Animation>().isPlaying));
		Near(new Vector3(0.2f, -2.2f, 0), jumper.rb.centerOfMass);
		// At height 2 its touch makes no sound; at height 3 it does.
		Touch(jumper, ball);
		Assert.False(Playing(jumper.KickSound));
		jumper.rb.position = new Vector3(0, 3, 0);
		Touch(jumper, ball);
		Assert.True(Playing(jumper.KickSound));
		// Touching the floor body lets it jump again, so the vertical speed reaches 180, and it
		// now leans to x -0.2 toward the ball at x -1.
		Touch(jumper, Body("floor", 0, 0, 0));
		ball.position = new Vector3(-1, 40, 0);
		Run(1.1f);
		Assert.Equal(180, jumper.rb.velocity.y);
		Assert.Equal(-0.2f, jumper.rb.centerOfMass.x);
	}

	[Fact]
	public void JumperStaysDownWhenTheBallIsTooLowOrTooFarAside()
	{
		var jumper = Computer<e>("inter", 0, 2);
		var ball = Body("top", 1, 7.5f, 0);
		jumper.ball = ball.transform;
		Frame();
		// The ball at height 7.5 is too low, and at x 4 it is too far aside, so the jumper stays
		// down in both frames.
		ball.position = new Vector3(4, 9, 0);
		Frame();
		Assert.Equal(0, jumper.rb.velocity.y);
		Assert.False(jumper.jumped);
	}

	[Fact]
	public void AnimatedKickPushesTheBallOnlyWhilePlaying()
	{
		var foot = Add<kicktheball>("foot");
		foot.gameObject.AddComponent<Animation>();
		var ball = Body("top", 0, 2, 1);
		foot.ball = ball.transform;
		Frame();
		// Before the kick animation plays, a touch leaves the ball still.
		Touch(foot, ball);
		Near(new Vector3(), ball.velocity);
		// Kick starts the foot's animation, so the touch on the next frame pushes the ball to (10,
		// 200, -0.08) and plays the kick sound.
		foot.gameObject.AddComponent<AnimationKick>().Kick();
		Frame();
		Touch(foot, ball);
		Near(new Vector3(10, 200, -0.08f), ball.velocity);
		Assert.True(Playing(foot.KickSound));
	}
}
