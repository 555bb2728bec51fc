using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Globalization;

/****************************************
* 클래스 명	: PROJECTILES
* 클래스 정보	: public PROJECTILES(int iInit = 0)
* 테이블 이름	: PROJECTILES
****************************************/
namespace GameDataCommon
{
	// 클래스 생성자
	[System.Serializable]
	public struct PROJECTILES : iDataBase
	{
		public long ID; ///<  투사체 ID
		public string CreationFX; ///<  생성 이펙트
		public float CreationDuration; ///<  생성 이펙트 지속 시간
		public string StartBone; ///<  시작 지점
		public string StartBone2; ///<  시작 지점2
		public int IsCollision; ///<  충돌 여부
		public int MoveType; ///<  이동 방식
		public string MoveFX; ///<  이동 이펙트
		public float CurveAngle; ///<  커브 각도
		public float Velocity; ///<  속도
		public float RandomVelocity; ///<  랜덤 속도
		public float Duration; ///<  지속 시간
		public int TweenerType; ///<  트위너 타입
		public int DisappearType; ///<  소멸 타입
		public int PenetrationNum; ///<  관통 횟수
		public string DisappearFX; ///<  소멸 이펙트
		public int RandomAngle; ///<  발사 각도 랜덤 적용 여부
		public float AngleOfFire; ///<  발사각
		public int UsePhysics; ///<  물리효과 적용여부
		public int IsSpread; ///<  분산 샷 여부
		public float SpreadRadius; ///<  분산 범위(반지름)
		public float SpreadAngle; ///<  분산 각도
		public int SpreadProjectileNum; ///<  분산 개수
		public float ShootingDirectionAngle; ///<  발사 방향 각도
		public float DeltaDistance; ///<  조정 거리
		public float DeltaDistanceAngle; ///<  조정 각도
		public int CollisionType; ///<  충돌 충돌 처리 방식
		public float Radius; ///<  충돌 범위
		public float Width; ///<  충돌 넓이
		public float Length; ///<  충돌 길이
		public float RotateAngle; ///<  충돌 풀방향
		public int RandomDistance; ///<  랜덤 거리 지정 여부
		public int RandomPosition; ///<  랜덤 위치 지정 여부
		public string WarningFX; ///<  경고 이펙트
		public float RotationPeriodInFlight; ///<  회전 주기
		public float RotationAngleInFlight; ///<  회전 각도
		public float AddVelocityPeriodInFlight; ///<  추가 속도 주기
		public float AddVelocityInFlight; ///<  추가 속도
		public long Effect01ID; ///<  스킬 효과 ID 1
		public long Effect02ID; ///<  스킬 효과 ID 2
		public long Effect03ID; ///<  스킬 효과 ID 3
		public long Effect04ID; ///<  스킬 효과 ID 4
		public long Effect05ID; ///<  스킬 효과 ID 5
		public int GenerateConditionType; ///<  추가 투사체 발사 조건 타입
		public float GenerateProjectileArtilleryDistance; ///<  추가 투사체 발사 포물선 거리 조건
		public string GenerateProjectileID; ///<  추가 투사체 ID

		// 생성자
		public PROJECTILES(int iInit = 0)
		{
			// A struct constructor must assign every field, so this list has to grow with each new
			// field; iInit is never read and only gives the constructor a signature.
			ID  = 0;
			CreationFX  = null;
			CreationDuration  = 0.0f;
			StartBone  = null;
			StartBone2  = null;
			IsCollision  = 0;
			MoveType  = 0;
			MoveFX  = null;
			CurveAngle  = 0.0f;
			Velocity  = 0.0f;
			RandomVelocity  = 0.0f;
			Duration  = 0.0f;
			TweenerType  = 0;
			DisappearType  = 0;
			PenetrationNum  = 0;
			DisappearFX  = null;
			RandomAngle  = 0;
			AngleOfFire  = 0.0f;
			UsePhysics  = 0;
			IsSpread  = 0;
			SpreadRadius  = 0.0f;
			SpreadAngle  = 0.0f;
			SpreadProjectileNum  = 0;
			ShootingDirectionAngle  = 0.0f;
			DeltaDistance  = 0.0f;
			DeltaDistanceAngle  = 0.0f;
			CollisionType  = 0;
			Radius  = 0.0f;
			Width  = 0.0f;
			Length  = 0.0f;
			RotateAngle  = 0.0f;
			RandomDistance  = 0;
			RandomPosition  = 0;
			WarningFX  = null;
			RotationPeriodInFlight  = 0.0f;
			RotationAngleInFlight  = 0.0f;
			AddVelocityPeriodInFlight  = 0.0f;
			AddVelocityInFlight  = 0.0f;
			Effect01ID  = 0;
			Effect02ID  = 0;
			Effect03ID  = 0;
			Effect04ID  = 0;
			Effect05ID  = 0;
			GenerateConditionType  = 0;
			GenerateProjectileArtilleryDistance  = 0.0f;
			GenerateProjectileID  = null;
		}
		
		// 초기화
		public bool FromObject(object[] getDatas)
 		{
			// Counts consumed columns, so after an exception iDataCount - 1 is the index of the
			// value that failed; e.g. a bad Velocity leaves iDataCount at 10 and logs getDatas[9].
			int iDataCount = 0;
			try
			{
							
				// Columns are read strictly by position, so field order here must match the column
				// order of the PROJECTILES row exactly; inserting a field shifts every later
				// value.
				ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				// String fields take the value's ToString as is, so an empty cell becomes an empty
				// string, while a null element throws and fails the whole row.
				CreationFX  = getDatas[iDataCount++].ToString();

							
				// float.Parse and int.Parse reject blank cells, so
				// every numeric column needs a value even when unused.
				CreationDuration  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				StartBone  = getDatas[iDataCount++].ToString();

							
				StartBone2  = getDatas[iDataCount++].ToString();

							
				IsCollision  = int.Parse(getDatas[iDataCount++].ToString());

							
				MoveType  = int.Parse(getDatas[iDataCount++].ToString());

							
				MoveFX  = getDatas[iDataCount++].ToString();

							
				CurveAngle  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				Velocity  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				RandomVelocity  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				Duration  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				TweenerType  = int.Parse(getDatas[iDataCount++].ToString());

							
				DisappearType  = int.Parse(getDatas[iDataCount++].ToString());

							
				PenetrationNum  = int.Parse(getDatas[iDataCount++].ToString());

							
				DisappearFX  = getDatas[iDataCount++].ToString();

							
				RandomAngle  = int.Parse(getDatas[iDataCount++].ToString());

							
				AngleOfFire  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				UsePhysics  = int.Parse(getDatas[iDataCount++].ToString());

							
				IsSpread  = int.Parse(getDatas[iDataCount++].ToString());

							
				SpreadRadius  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				SpreadAngle  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				SpreadProjectileNum  = int.Parse(getDatas[iDataCount++].ToString());

							
				ShootingDirectionAngle  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				DeltaDistance  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				DeltaDistanceAngle  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				CollisionType  = int.Parse(getDatas[iDataCount++].ToString());

							
				Radius  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				Width  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				Length  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				RotateAngle  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				RandomDistance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomPosition  = int.Parse(getDatas[iDataCount++].ToString());

							
				WarningFX  = getDatas[iDataCount++].ToString();

							
				RotationPeriodInFlight  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				RotationAngleInFlight  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				AddVelocityPeriodInFlight  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				AddVelocityInFlight  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				// Effect IDs are parsed as long to match other tables' long IDs; a value beyond
				// the long range throws and the row is rejected.
				Effect01ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				Effect02ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				Effect03ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				Effect04ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				Effect05ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				GenerateConditionType  = int.Parse(getDatas[iDataCount++].ToString());

							
				GenerateProjectileArtilleryDistance  = float.Parse(getDatas[iDataCount++].ToString(), CultureInfo.InvariantCulture);

							
				// GenerateProjectileID is kept as text rather than parsed as a long, so it is
				// never range checked here.
				GenerateProjectileID  = getDatas[iDataCount++].ToString();

				// Reached only when all 46 values parsed; extra trailing values in the row are
				// ignored.
				return true;
			}
			catch (Exception e)
			{
				// The bounds check keeps logging from throwing when getDatas is null or the
				// failure came before any value was read.
				Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && iDataCount > 0 && iDataCount <= getDatas.Length ? getDatas[iDataCount - 1] : null) + e);
			}

			// On failure the fields already assigned keep their new values while later ones keep
			// their old ones, so a false return leaves a partly filled record.
			return false;
		}

		public long GetID()
		{
			return this.ID;
		}
	}
}
