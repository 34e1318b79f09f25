/// <summary>
/// Possible challenge states: invalid, pending, completed, or declined.
/// </summary>
public enum GameCenterChallengeState {
	Invalid,
	Pending,
	Completed,
	Declined,
}
