using System;
using System.IO;
using IntegerFloat;
using UnityEngine;
using Xunit;

/// <summary>
/// Timers under TimeHelperManager, TimeScaleController's speed and pause, SkillInstance reuse.
/// </summary>
public class TimeHelperTests : IDisposable
{
	public TimeHelperTests()
	{
		EnginePlayer.Boot(TestWorld.AssetFolder, Path.Combine(Path.GetTempPath(), "calnolia-time-" + Guid.NewGuid().ToString("N")), RuntimePlatform.LinuxEditor);
		TimeHelperManager.Clear();
	}

	public void Dispose()
	{
		TimeHelperManager.Clear();
		TimeScaleController.SetGameStop(false);
		// Needed because TimeScaleKeepsSavedSpeedAcrossPause ends with Time.timeScale at 0.
		TimeScaleController.SetTimeScaleForce(1f);
	}

	// One second of real time: the stand-in's frames are 1/30 s each.
	static void RunSecond()
	{
		EnginePlayer.RunFrames(30);
	}

	[Fact]
	public void OnlyFixedTimersPauseAndResume()
	{
		// The second argument registers this timer with the manager without AddTimeHelper. The
		// plain base timer is added by hand, and the asserts expect only the first to pause.
		TimeHelper kFixed = new TimeHelper(true, true);
		TimeHelperBase kPlain = new TimeHelperBase();
		TimeHelperManager.AddTimeHelper(kPlain);
		RunSecond();

		TimeHelperManager.AllStop();
		Assert.True(TimeHelperManager.IsStopped());
		RunSecond();
		// kFixed ran for the first second only, which gives 1. kPlain ran through both seconds,
		// which gives 2, checked to 3 decimals.
		Assert.Equal(1f, kFixed.GetElapsedTimeToSecond(), 3);
		Assert.Equal(2f, kPlain.GetElapsedTimeToSecond(), 3);

		TimeHelperManager.AllResume();
		RunSecond();
		// Each timer gains one more second after resuming: 1+1 and 2+1.
		Assert.Equal(2f, kFixed.GetElapsedTimeToSecond(), 3);
		Assert.Equal(3f, kPlain.GetElapsedTimeToSecond(), 3);
	}

	[Fact]
	public void TimerAddedWhilePausedStartsStopped()
	{
		TimeHelperManager.AllStop();
		TimeHelper kTimer = new TimeHelper(true, true);
		TimeHelper kUnmanaged = new TimeHelper(true, false);
		TimeHelperBase kPlain = new TimeHelperBase();
		TimeHelperManager.AddTimeHelper(kPlain);
		RunSecond();
		// Created after AllStop, kTimer starts paused at 0. kUnmanaged, made with false as its
		// second argument, is outside the manager and keeps running.
		Assert.Equal(0f, kTimer.GetElapsedTimeToSecond(), 3);
		Assert.Equal(1f, kUnmanaged.GetElapsedTimeToSecond(), 3);

		TimeHelperManager.AllResume();
		RunSecond();
		Assert.Equal(1f, kTimer.GetElapsedTimeToSecond(), 3);
		// Only fixed timers pause, so a plain one added while paused runs on.
		Assert.Equal(2f, kPlain.GetElapsedTimeToSecond(), 3);

		// A timer made unstarted runs from its first Resume.
		TimeHelper kLater = new TimeHelper(false, true);
		RunSecond();
		Assert.Equal(0f, kLater.GetElapsedTimeToSecond(), 3);
		kLater.Resume();
		RunSecond();
		Assert.Equal(1f, kLater.GetElapsedTimeToSecond(), 3);
	}

	[Fact]
	public void DuplicateTimerIsIgnored()
	{
		TimeHelper kTimer = new TimeHelper(true, true);
		TimeHelperManager.AddTimeHelper(kTimer);
		// The constructor has already registered kTimer, so AddTimeHelper must not make a second
		// entry. Otherwise the second removal would also return true.
		Assert.True(TimeHelperManager.RemoveTimeHelper(kTimer));
		Assert.False(TimeHelperManager.RemoveTimeHelper(kTimer));
		Assert.False(TimeHelperManager.RemoveTimeHelper(null));
	}

	[Fact]
	public void TimeScaleKeepsSavedSpeedAcrossPause()
	{
		TimeScaleController.SetTimeScale(2f);
		TimeScaleController.SetGameStop(true);
		// Stopping again while already stopped must keep the saved speed of 2 rather than
		// overwrite it with the paused 0.
		TimeScaleController.SetGameStop(true);
		Assert.True(TimeScaleController.GetIsStop());
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(2f, TimeScaleController.GetTimeScale());

		TimeScaleController.SetTimeScale(3f);
		// While paused, changes go to the saved speed (3 + 0.5 = 3.5) and the live scale stays 0.
		TimeScaleController.AddTimeScale(0.5f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(3.5f, TimeScaleController.GetTimeScale());

		TimeScaleController.SwitchGameStop();
		Assert.False(TimeScaleController.GetIsStop());
		Assert.Equal(3.5f, Time.timeScale);
		TimeScaleController.SwitchGameStop();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(3.5f, TimeScaleController.GetTimeScale());
		// The third switch leaves the game unpaused, so the next assert reads the live scale: 3.5
		// − 5 is below zero, yet it reads 0.
		TimeScaleController.SwitchGameStop();

		TimeScaleController.SubTimeScale(5f);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void SkillInstanceInitResetsUsedInstance()
	{
		IVector3 kPos = new IVector3();
		// A nonzero X lets the reset to 0 show.
		kPos.X.Value = 5000;
		SkillInstance kSkill = new SkillInstance();
		kSkill.instanceID = 7;
		kSkill.lastSkillID = 1001;
		kSkill.lastSkillTargetPos = kPos;
		kSkill.lastSkillResultDir = kPos;
		kSkill.lastSkillLevel = 4;
		kSkill.lastProjectileFireCount = 3;
		kSkill.m_iSkillResultNum = 2;
		kSkill.lastSkillData = new ACTIVE_SKILLS_REAL(new ACTIVE_SKILLS());

		// Init should match a new instance, except that lastSkillLevel returns to 1 rather than
		// the default.
		kSkill.Init();
		SkillInstance kNew = new SkillInstance();
		Assert.Equal(kNew.instanceID, kSkill.instanceID);
		Assert.Equal(kNew.lastSkillID, kSkill.lastSkillID);
		Assert.Equal(0L, kSkill.lastSkillTargetPos.X.Value);
		Assert.Equal(0L, kSkill.lastSkillResultDir.X.Value);
		Assert.Equal(1, kSkill.lastSkillLevel);
		Assert.Equal(kNew.lastProjectileFireCount, kSkill.lastProjectileFireCount);
		Assert.Equal(kNew.m_iSkillResultNum, kSkill.m_iSkillResultNum);
		Assert.Null(kSkill.lastSkillData);
	}
}
