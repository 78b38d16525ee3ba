/// <summary>
/// The saved record of the player: playerInfo.data holds the registration, playerlevel.data the
/// story level and gamelevel.data the game level, each written by UserDataGameControl.
/// </summary>
[System.Serializable]
public class PlayerData {
	public string playerName;
	public string playerEmail;
	public string playerLevel;
	public string playerGameLevel;
	public float playerPosX1;
	public float playerGamePosX1;
	public float playerMatchScore;
	public float playerMissScore;
}
