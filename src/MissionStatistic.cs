/// <summary>
/// The statistics of a mission (PlayerStatus.MissionStatistic): its shooting counts.
/// </summary>
public class MissionStatistic
{
	public class Shooting
	{
		public int ShotsFired;
		public int ShotsHit;
		public int ZombiesKilled;
		public int ZombiesKilledWithParalyzer;
		public int HeadShots;
	}

	public Shooting m_Shooting = new Shooting();
}
