/*
 * Holds one rank step row: ID, level, a level limit, extra energy, a reward ID, five NPC IDs and
 * two text fields. FromObject reads 12 cells in field order. It returns false, after logging, when
 * any cell is missing or fails to parse.
 */
using System;


// RANK_UP


namespace System
{
	[Serializable]
	public struct	RANK_UP	:	iDataBase
	{
		public		long		ID;		// 랭크
		public		int		Level;		// 단계
		public		int		ContentsMaxLevel;		// 마을 레벨 제한
		public		int		AddMaxEnergy;		// 추가 체력 총량
		public		long		RewardID;		// 보상ID
		/// <summary>
		/// The five NPC IDs are int, unlike the long IDs, so a value above 2147483647 throws
		/// OverflowException.
		/// </summary>
		public		int		OpenNpc01ID;		// 개방 NPC
		public		int		OpenNpc02ID;		// 개방 NPC2
		public		int		OpenNpc03ID;		// 개방 NPC3
		public		int		OpenNpc04ID;		// 개방 NPC4
		public		int		OpenNpc05ID;		// 개방 NPC5
		/// <summary>
		/// NameID and Icon, at cells 10 and 11, keep the cell's ToString text with no parsing, so
		/// any non-null cell succeeds. Both stay null after the constructor.
		/// </summary>
		public		string		NameID;		// 명칭
		public		string		Icon;		// 랭크업 아이콘
		public RANK_UP(int iInit = 0)
		{
			ID = 0;
			Level = 0;
			ContentsMaxLevel = 0;
			AddMaxEnergy = 0;
			RewardID = 0;
			OpenNpc01ID = 0;
			OpenNpc02ID = 0;
			OpenNpc03ID = 0;
			OpenNpc04ID = 0;
			OpenNpc05ID = 0;
			NameID = null;
			Icon = null;
	
		}

		public	bool	FromObject(object[] getDatas)
		{
			int			idx		= 0;

			try
			{
				idx=			0;
				ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Level=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ContentsMaxLevel=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				AddMaxEnergy=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RewardID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				OpenNpc01ID=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				OpenNpc02ID=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				OpenNpc03ID=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				OpenNpc04ID=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				OpenNpc05ID=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				NameID=			getDatas[idx].ToString();
	
				idx++;
				Icon=			getDatas[idx].ToString();
	
				return true;
			}
			catch(Exception e)
			{
				// Prints the failing cell; a missing cell prints as null.
				Console.WriteLine(" [ERROR!! Check This Value] ==> " +  (getDatas != null && idx < getDatas.Length ? getDatas[idx] : null) + e);
			}
			return false;
		}
		public	long	GetID()	{ return ID; }
	}
}
