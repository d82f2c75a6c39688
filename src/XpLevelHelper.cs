/*
 * Turns a running total of events into a level, the progress through that level and the events
 * left until the next one. The array holds per-level event counts, and its last count repeats for
 * every later level. Init stores one shared instance, and SetTotalEvents must run before the
 * read-only properties hold anything.
 */
using System;
using UnityEngine;


public class XpLevelHelper
{
	static XpLevelHelper _instance;

	readonly int[] _targetEvents;
	int _xpGains;
	int _xp;
	float _progress;
	int _remainingXpToNextLevel;
	int _maxXpGain;


	public static XpLevelHelper instance
	{
		get { return _instance; }
	}

	public int xpGains
	{
		get { return _xpGains; }
	}

	public int xp
	{
		get { return _xp; }
	}

	public float progress
	{
		get { return _progress; }
	}

	public int remainingXpToNextLevel
	{
		get { return _remainingXpToNextLevel; }
	}


	public static void Init(int[] targetEvents, int maxXpGain)
	{
		_instance = new XpLevelHelper(targetEvents, maxXpGain);
	}


	public XpLevelHelper(int[] targetEvents, int maxXpGain)
	{
		_targetEvents = targetEvents;
		_maxXpGain = maxXpGain;
	}

	public void SetTotalEvents(int totalEvents)
	{
		int xpBefore = _xp;

		int lTargetGoalIndex = 0;
		int lPreviousGoal = 0;
		int lTargetGoal = _targetEvents[lTargetGoalIndex];
		// Example with {5, 10, 20} and 17 events: the goals are 5, 15 and 35. The walk stops below
		// 35, so xp is 3, progress is (17 - 15) / 20 = 0.1 and 18 events remain.
		while (totalEvents >= lTargetGoal) {
			lTargetGoalIndex++;
			if (lTargetGoalIndex < _targetEvents.Length - 1) {
				lPreviousGoal = lTargetGoal;
				lTargetGoal += _targetEvents[lTargetGoalIndex];
			} else {
				lPreviousGoal = lTargetGoal;
				lTargetGoal += _targetEvents[_targetEvents.Length - 1];
			}
		}

		// The first call sets xp without recording a gain.
		if (_xp == 0) {
			_xp = lTargetGoalIndex + 1;
		} else {
			_xp = lTargetGoalIndex + 1;
			_xpGains = _xp - xpBefore;
		}

		_progress = (float)(totalEvents - lPreviousGoal) / (lTargetGoal - lPreviousGoal);
		_remainingXpToNextLevel = lTargetGoal - totalEvents;
    }

	public int GetTotalEventsWithLostProgress(int totalEvents)
	{
		int lTargetGoalIndex = 0;
		int lPreviousGoal = 0;
		int lTargetGoal = _targetEvents[lTargetGoalIndex];
		while (totalEvents >= lTargetGoal) {
			lTargetGoalIndex++;
			if (lTargetGoalIndex < _targetEvents.Length - 1) {
				lPreviousGoal = lTargetGoal;
				lTargetGoal += _targetEvents[lTargetGoalIndex];
			} else {
				lPreviousGoal = lTargetGoal;
				lTargetGoal += _targetEvents[_targetEvents.Length - 1];
			}
		}

		// Returns the goal at which the current level began, which is 15 for 17 events in the
		// example above.
		return lPreviousGoal;
	}

	public int GetTimeBasedXpStep(int ticksLeft, int totalEvents)
	{
		SetTotalEvents(totalEvents);

		// Clamps remaining minus ticksLeft to the range 1..maxXpGain. With 18 remaining, 10 ticks
		// left and a maximum of 5, the step is 5.
		return Math.Min(_maxXpGain, Math.Max(1, _remainingXpToNextLevel - ticksLeft));
	}
}
