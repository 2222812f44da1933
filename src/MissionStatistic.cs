/// <summary>
/// The statistics of a mission (PlayerStatus.MissionStatistic): its shooting counts.
/// </summary>
public class MissionStatistic
{
	public class Shooting
	{
		public int ShotsFired;
	}

	public Shooting m_Shooting = new Shooting();
}
