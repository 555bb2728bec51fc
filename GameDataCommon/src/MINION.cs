/*
 * Holds one 50-column row of a minion table that mixes int, long and float columns, loaded by
 * position in FromObject and keyed by GetID. Integer and long cells are parsed with the current
 * culture, while every float cell is parsed with the invariant culture. The field order is the
 * column contract, so inserting or moving a field shifts every later cell. Any parse failure is
 * logged with the offending cell and reported as false rather than thrown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Globalization;

[Serializable]
public struct MINION : iDataBase
{
    public long ID;
    public int Type;
    public int Grade;
    public int STR;
    public int CON;
    public int DEX;
    public int INT;
    public int MaxHp;
    /// <summary>
    /// First float column; from here floats and integers alternate irregularly, so each field's
    /// declared type decides which parser reads its cell.
    /// </summary>
    public float MaxHPMultiplier;
    public float BaseDamageAbsorbRate;
    public float BaseMagicDamageAbsorbRate;
    public float HpRegen;
    public int AttackDamage;
    public int DeathDamage;
    public int DeathDamageArea;
    public float AttackSpeed;
    public float AttackDelay;
    public float Penetration;
    public float CriticalChance;
    public float CriticalDamage;
    public float Defence;
    public float MainAbilityMultiplier;
    public int IsPush;
    public float Weight;
    public float MoveSpeed;
    public float AniMoveSpeed;
    public float Sight;
    public float ApproachDistance;
    public float ChaseDistance;
    public long BasicAttack1SkillID;
    public long BasicAttack2SkillID;
    public int UseSkillType;
    public float UseSkillValue;
    /// <summary>
    /// The four skill slots are read as id-then-chance pairs in cells 33 to 40. If a pair is
    /// swapped, a chance such as "0.5" lands in an id column and fails long.Parse.
    /// </summary>
    public long UseSkill1Id;
    public float UseSkill1Chance;
    public long UseSkill2Id;
    public float UseSkill2Chance;
    public long UseSkill3Id;
    public float UseSkill3Chance;
    public long UseSkill4Id;
    public float UseSkill4Chance;
    public int DeadHitExp;
    public int SellPrice;
    public int SlotNumber;
    public int NeedSuperMinionPoint;
    public int NeedGrowthCost;
    public int IsRevival;
    public int SkillsetID;
    public int IsAvoid;
    public int Arena;
    public MINION(int iInit = 0)
    {
        this.ID = 0L;
        this.Type = 0;
        this.Grade = 0;
        this.STR = 0;
        this.CON = 0;
        this.DEX = 0;
        this.INT = 0;
        this.MaxHp = 0;
        this.MaxHPMultiplier = 0f;
        this.BaseDamageAbsorbRate = 0f;
        this.BaseMagicDamageAbsorbRate = 0f;
        this.HpRegen = 0f;
        this.AttackDamage = 0;
        this.DeathDamage = 0;
        this.DeathDamageArea = 0;
        this.AttackSpeed = 0f;
        this.AttackDelay = 0f;
        this.Penetration = 0f;
        this.CriticalChance = 0f;
        this.CriticalDamage = 0f;
        this.Defence = 0f;
        this.MainAbilityMultiplier = 0f;
        this.IsPush = 0;
        this.Weight = 0f;
        this.MoveSpeed = 0f;
        this.AniMoveSpeed = 0f;
        this.Sight = 0f;
        this.ApproachDistance = 0f;
        this.ChaseDistance = 0f;
        this.BasicAttack1SkillID = 0L;
        this.BasicAttack2SkillID = 0L;
        this.UseSkillType = 0;
        this.UseSkillValue = 0f;
        this.UseSkill1Id = 0L;
        this.UseSkill1Chance = 0f;
        this.UseSkill2Id = 0L;
        this.UseSkill2Chance = 0f;
        this.UseSkill3Id = 0L;
        this.UseSkill3Chance = 0f;
        this.UseSkill4Id = 0L;
        this.UseSkill4Chance = 0f;
        this.DeadHitExp = 0;
        this.SellPrice = 0;
        this.SlotNumber = 0;
        this.NeedSuperMinionPoint = 0;
        this.NeedGrowthCost = 0;
        this.IsRevival = 0;
        this.SkillsetID = 0;
        this.IsAvoid = 0;
        this.Arena = 0;
    }

    /// <summary>
    /// Reads cells 0 to 49 and ignores any beyond; an array with fewer cells makes the read past
    /// its end throw, and the method returns false. Because this is a struct, the call fills the
    /// variable it is made on. On failure, fields before the bad cell keep their new values and
    /// later ones keep their old ones.
    /// </summary>
    public bool FromObject(object[] getDatas)
    {
        int baseNum = 0;
        try
        {
            this.ID = long.Parse(getDatas[baseNum++].ToString());
            this.Type = int.Parse(getDatas[baseNum++].ToString());
            this.Grade = int.Parse(getDatas[baseNum++].ToString());
            this.STR = int.Parse(getDatas[baseNum++].ToString());
            this.CON = int.Parse(getDatas[baseNum++].ToString());
            this.DEX = int.Parse(getDatas[baseNum++].ToString());
            this.INT = int.Parse(getDatas[baseNum++].ToString());
            this.MaxHp = int.Parse(getDatas[baseNum++].ToString());
            // float.Parse uses the invariant culture. Under a culture that uses a comma as the
            // decimal separator, a cell such as "1.5" still reads as one and a half.
            this.MaxHPMultiplier = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            // Invariant parsing still uses the default float style, which allows thousands
            // separators and exponents: a cell written "1,5" reads as 15, not 1.5, and "1e2" reads
            // as 100.
            this.BaseDamageAbsorbRate = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.BaseMagicDamageAbsorbRate = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.HpRegen = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            // Integer columns use int.Parse with the current culture and without the thousands
            // style, so "1.0" or "1,000" throws a FormatException and the whole row fails.
            this.AttackDamage = int.Parse(getDatas[baseNum++].ToString());
            this.DeathDamage = int.Parse(getDatas[baseNum++].ToString());
            this.DeathDamageArea = int.Parse(getDatas[baseNum++].ToString());
            this.AttackSpeed = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.AttackDelay = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.Penetration = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.CriticalChance = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.CriticalDamage = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.Defence = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.MainAbilityMultiplier = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            // IsPush is an integer column between float columns, so a value like "1.0" fails here
            // even though the cells on either side accept it.
            this.IsPush = int.Parse(getDatas[baseNum++].ToString());
            this.Weight = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.MoveSpeed = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.AniMoveSpeed = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.Sight = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.ApproachDistance = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.ChaseDistance = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.BasicAttack1SkillID = long.Parse(getDatas[baseNum++].ToString());
            this.BasicAttack2SkillID = long.Parse(getDatas[baseNum++].ToString());
            this.UseSkillType = int.Parse(getDatas[baseNum++].ToString());
            this.UseSkillValue = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.UseSkill1Id = long.Parse(getDatas[baseNum++].ToString());
            this.UseSkill1Chance = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.UseSkill2Id = long.Parse(getDatas[baseNum++].ToString());
            this.UseSkill2Chance = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.UseSkill3Id = long.Parse(getDatas[baseNum++].ToString());
            this.UseSkill3Chance = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.UseSkill4Id = long.Parse(getDatas[baseNum++].ToString());
            this.UseSkill4Chance = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.DeadHitExp = int.Parse(getDatas[baseNum++].ToString());
            this.SellPrice = int.Parse(getDatas[baseNum++].ToString());
            this.SlotNumber = int.Parse(getDatas[baseNum++].ToString());
            this.NeedSuperMinionPoint = int.Parse(getDatas[baseNum++].ToString());
            this.NeedGrowthCost = int.Parse(getDatas[baseNum++].ToString());
            this.IsRevival = int.Parse(getDatas[baseNum++].ToString());
            // SkillsetID is declared as int, unlike the long skill ids above, so a value beyond
            // int range overflows and fails the row.
            this.SkillsetID = int.Parse(getDatas[baseNum++].ToString());
            this.IsAvoid = int.Parse(getDatas[baseNum++].ToString());
            this.Arena = int.Parse(getDatas[baseNum++].ToString());
            return true;
        }
        catch (Exception exception)
        {
            // When a float cell is the one that fails, baseNum - 1 still points at it, so the
            // printed value is the exact text that could not be parsed.
            Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && baseNum > 0 && baseNum <= getDatas.Length ? getDatas[baseNum - 1] : null) + exception);
        }
        return false;
    }

    /// <summary>
    /// Returns the long read from cell 0; a call that failed before cell 0 was parsed leaves the
    /// previous ID in place.
    /// </summary>
    public long GetID() => 
        this.ID;
}
