/*
 * Holds one reading: seconds since measurement start, an SP02 value and a pulse value, all fixed
 * at construction and exposed read-only.
 */
namespace Solnelor.Struct
{
	class CCsvData
	{
		private int m_ElapsedTime;	// 測定開始からの経過時間（秒）
		private int m_SP02;			// SP02測定値
		private int m_Pulse;			// 脈拍測定値

		internal CCsvData(int ElapsedTime, int SP02, int Pulse) 
		{
			m_ElapsedTime	= ElapsedTime;
			m_SP02			= SP02;
			m_Pulse			= Pulse;
		}

		internal int ElapsedTime
		{
			get	{ return m_ElapsedTime;}
		}
		internal int SP02
		{
			get	{ return m_SP02;}
		}
		internal int Pulse
		{
			get	{ return m_Pulse;}
		}
	}
}
