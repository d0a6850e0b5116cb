/*
 * Tests for the field scripts: the bounce zones, the corner rescue, the goal-area wall, the
 * kickoff launch and random value, the cameras and followers, and the ignored colliders. Each test
 * adds the scripts, usually calls Frame once so that Main and Start run, and then sends trigger
 * messages with Touch. It advances time with Run and checks the fields the scripts leave behind.
 * Timed behaviour is pinned by checking just before and just after a threshold.
 */
using UnityEngine;
using Xunit;

public class FieldTests : Scene
{
	[Fact]
	public void BounceZonesSetTheBallsBounciness()
	{
		var ball = Body("top", 0, 2, 0);
		// The collider's material is read once and kept, so every later assertion checks the same
		// material on the ball's collider.
		var material = ball.GetComponent<Collider>().material;
		var wall = Add<duvarjumpiptal>();
		var floor = Add<zeminZipla>();
		wall.ball = floor.ball = ball.gameObject;
		var exit = Add<balljumpagain>();
		Add<ziplaIptal>().ball = ball;
		Frame();
		// A body other than the ball entering the wall zone leaves the bounciness at 0, so the
		// zone reacts only to its ball.
		Touch(wall, Body("Player1", 0, 0, 0), "OnTriggerEnter");
		Assert.Equal(0, material.bounciness);
		Touch(wall, ball, "OnTriggerEnter");
		Frame();
		// The ball entering the wall zone gives 0.1 after one frame, both on the collider and in
		// the wall's own bounce field.
		Assert.Equal((0.1f, 0.1f), (material.bounciness, wall.bounce));
		Touch(exit, ball, "OnTriggerExit");
		// Leaving the exit zone sets 0.95 at once, with no frame in between.
		Assert.Equal(0.95f, material.bounciness);
		// The wall and the floor are both entered before the frame, and the ball ends at 0.95, so
		// the floor zone's value prevails over the wall's.
		Touch(wall, ball, "OnTriggerEnter");
		Touch(floor, ball, "OnTriggerEnter");
		Frame();
		Assert.Equal(0.95f, material.bounciness);
	}

	[Fact]
	public void BallLeftInTheCornerForSevenSecondsIsLiftedWithSteam()
	{
		var rescue = Add<BallRescue>();
		rescue.ball = Body("top", 30, 1, 10);
		Frame();
		// The seven seconds count from the touch, not from the first frame: 6.9 s later there is
		// no lift, and 7.1 s later the ball rises and the steam plays.
		Touch(rescue, rescue.ball, "OnTriggerEnter");
		Run(6.9f);
		Assert.Equal(0, rescue.ball.velocity.y);
		Run(0.2f);
		Assert.True(rescue.ball.velocity.y > 0 && rescue.buhar.GetComponent<ParticleSystem>().isPlaying);
		Touch(rescue, rescue.ball, "OnTriggerExit");
		Frame();
		var lifted = rescue.ball.velocity.y;
		Run(1);
		Assert.Equal(lifted, rescue.ball.velocity.y);
		Assert.False(rescue.buhar.GetComponent<ParticleSystem>().isPlaying);
	}

	[Fact]
	public void BallThatLeavesTheCornerInTimeIsNotLifted()
	{
		var rescue = Add<BallRescue>();
		rescue.ball = Body("top", 30, 1, 10);
		Touch(rescue, rescue.ball, "OnTriggerEnter");
		// Leaving after 3 s cancels the lift, even though 8 s pass in all.
		Run(3);
		Touch(rescue, rescue.ball, "OnTriggerExit");
		Run(5);
		Assert.Equal(0, rescue.ball.velocity.y);
		Assert.False(rescue.buhar.GetComponent<ParticleSystem>().isPlaying);
	}

	static (kalefoul, Rigidbody[]) GoalArea()
	{
		// The wall starts at height -7, and all three players enter the zone after one frame, so
		// the timer starts from that touch.
		var foul = Add<kalefoul>();
		foul.duvar.position = new Vector3(28.3f, -7, 0);
		var players = new[] { Body("Player1", 27, 2, 0), Body("Player2", 27, 2, 1), Body("Player3", 27, 2, -1) };
		Frame();
		foreach (var player in players) Touch(foul, player, "OnTriggerEnter");
		return (foul, players);
	}

	[Fact]
	public void CrowdedGoalAreaRaisesTheWallUntilOneLeaves()
	{
		var (foul, players) = GoalArea();
		// The wall is still at -7 after 9.9 s and is up at 4.5 by 11.4 s, with the foul flag set
		// and the buzzer playing.
		Run(9.9f);
		Assert.Equal(-7, foul.duvar.position.y);
		Run(1.5f);
		Assert.Equal((true, 4.5f), (foul.foul, foul.duvar.position.y));
		Assert.True(Playing(foul.buzzer));
		Touch(foul, players[1], "OnTriggerExit");
		Frame();
		Assert.False(foul.foul);
		// One frame after a player leaves, the wall has come down by 10/30, about 0.333, from 4.5
		// to about 4.167, while the foul flag is already clear.
		Assert.Equal(4.5f - 10f / 30, foul.duvar.position.y, 4);
	}

	[Fact]
	public void WallStaysDownWhenOneLeavesBeforeTenSeconds()
	{
		var (foul, players) = GoalArea();
		Run(5);
		// One player leaves at 5 s and returns at 6 s, which restarts the count: nothing happens 5
		// s after the return, and the foul comes by 10 s after it.
		Touch(foul, players[0], "OnTriggerExit");
		Run(1);
		Touch(foul, players[0], "OnTriggerEnter");
		Run(5);
		Assert.Equal((false, -7f), (foul.foul, foul.duvar.position.y));
		Assert.False(Playing(foul.buzzer));
		Run(5);
		Assert.True(foul.foul);
	}

	[Fact]
	public void KickoffLaunchAndRandomValueStayInRange()
	{
		var launch = Add<randomStart>();
		var body = launch.gameObject.AddComponent<Rigidbody>();
		var random = Add<randomNumber>();
		Frame();
		var velocity = body.velocity;
		Assert.InRange(velocity.x, -4, 3);
		Assert.InRange(velocity.z, -4, 3);
		// Casting to int must give the same value, so both horizontal speeds are whole numbers,
		// and the vertical launch speed is exactly 5.
		Assert.Equal((velocity.x, 5f, velocity.z), ((int)velocity.x, velocity.y, (int)velocity.z));
		Assert.InRange((float)random.RakipRandom, 0.5f, 2.5f);
	}

	[Fact]
	public void CamerasAndFollowersTrackTheirTargets()
	{
		var background = Add<cameraBackgroun>();
		var camera = background.gameObject.AddComponent<Camera>();
		var look = Add<lookAt>();
		look.target.position = new Vector3(3, 4, 0);
		var follow = Add<ballfollow>();
		follow.follow.transform.position = new Vector3(0, 7, 0);
		follow.ball.transform.position = new Vector3(2, 1, -3);
		Frame();
		var color = camera.backgroundColor;
		// The background takes the script's Red, Green and Blue with alpha 0, and the sum check
		// rules out an all-black colour.
		Assert.Equal((background.Red, background.Green, background.Blue, 0f), (color.r, color.g, color.b, color.a));
		Assert.NotEqual(0, color.r + color.g + color.b);
		// The target at (3, 4, 0) is 5 away from the origin, so the unit direction that forward
		// must match is (0.6, 0.8, 0).
		Near(new Vector3(0.6f, 0.8f, 0), look.transform.forward);
		// The follower takes the ball's x and z (2 and -3) but keeps its own height of 7.
		Near(new Vector3(2, 7, -3), follow.follow.transform.position);
	}

	[Fact]
	public void FootAndBodyCollidersAreIgnored()
	{
		var ignore = Add<ignoreCollider>();
		Frame();
		Assert.True(Physics.GetIgnoreCollision(ignore.Foot.GetComponent<Collider>(), ignore.Player.GetComponent<Collider>()));
	}
}
