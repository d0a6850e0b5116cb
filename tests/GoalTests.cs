/*
 * Plays one home goal from start to restart and then checks an away goal. It checks that a goal
 * scores once, saves the score, freezes the bodies and walks player 1 back. About six seconds
 * later the ball is dropped from (-3, 12, 0) with a whistle.
 */
using UnityEngine;
using Xunit;

public class GoalTests : Scene
{
	[Fact]
	public void GoalScoresFreezesWalksBackAndRestartsAfterSixSeconds()
	{
		var ball = Body("top", -28, 2, 0);
		var goal = Add<goalDedectHome>();
		goal.ball = ball.gameObject;
		goal.player1.position = new Vector3(0, 2.5f, -3.7f);
		var away = Add<goalDedectAway>();
		Frame();
		Touch(goal, ball, "OnTriggerEnter");
		// A player entering the goal trigger scores nothing; only the ball counts.
		Touch(goal, goal.player1, "OnTriggerEnter");
		Frame();
		Assert.Equal("1", goal.scoreText.text);
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("playerScore"), PlayerPrefs.GetInt("rakipScore")));
		Assert.True(goal.player1.isKinematic && goal.rakip3.isKinematic && Playing(goal.CrowdSound));
		Assert.Equal(0.01f, ball.GetComponent<Collider>().material.bounciness);
		// One frame moves player 1 from x 0 by 1/3 toward its kickoff spot at x -10, which is 10
		// units a second at 1/30 s a frame.
		Assert.Equal(-1f / 3, goal.player1.position.x, 3);
		Run(1);
		// A second ball entry while the goal is still being handled leaves the score at 1.
		Touch(goal, ball, "OnTriggerEnter");
		Frame();
		Assert.Equal("1", goal.scoreText.text);

		Run(4.1f);
		Assert.Equal(new Vector3(-3, 12, 0), ball.position);
		Assert.True(ball.isKinematic && goal.player1.isKinematic);
		Assert.Equal(new Vector3(-10, 2.5f, -3.7f), goal.player1.position);
		Run(2);
		Assert.False(ball.isKinematic || goal.player1.isKinematic || goal.rakip3.isKinematic || goal.isGoal);
		Assert.True(Playing(goal.whistlleSound));
		Assert.Equal((5, 0.9f), (ball.velocity.y, ball.GetComponent<Collider>().material.bounciness));

		// Two entries before a single frame still give the away side only one point.
		Touch(away, ball, "OnTriggerEnter");
		Touch(away, ball, "OnTriggerEnter");
		Frame();
		Assert.Equal(("1", 1), (away.scoreText.text, PlayerPrefs.GetInt("rakipScore")));
	}
}
