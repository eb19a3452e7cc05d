using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class TimeCounterTests : PlayerTest
	{
		[Fact]
		public void CallsBackAfterItsTimeAndHoldsWhilePaused()
		{
			Boot();
			TimeCounter.Clear(true);
			float fired = -1f;
			TimeCounter.AddTimeData(2f, (List<object> p) => fired = Time.unscaledTime, null, false);
			PlayerLoop.RunSeconds(1.9f);
			Assert.Equal(-1f, fired);
			PlayerLoop.RunSeconds(0.3f);
			Assert.InRange(fired, 2f, 2.15f);

			bool pausable = false;
			TimeCounter.AddTimeData(1f, (List<object> p) => pausable = true, null, true);
			TimeCounter.PauseSomeCounter();
			PlayerLoop.RunSeconds(3f);
			Assert.False(pausable);
			TimeCounter.ResumeSomeCounter();
			PlayerLoop.RunSeconds(1.2f);
			Assert.True(pausable);

			// Paused twice over (a pause on a pause), a timer keeps the time it had left.
			bool twice = false;
			TimeCounter.AddTimeData(1f, (List<object> p) => twice = true, null, true);
			PlayerLoop.RunSeconds(0.5f);
			TimeCounter.PauseSomeCounter();
			PlayerLoop.RunSeconds(1f);
			TimeCounter.PauseSomeCounter();
			TimeCounter.ResumeSomeCounter();
			PlayerLoop.RunSeconds(0.3f);
			Assert.False(twice);
			PlayerLoop.RunSeconds(0.4f);
			Assert.True(twice);

			// Renewed by its key just after it called back (as a second power-up renews the first), a timer calls back again.
			int calls = 0;
			int key = TimeCounter.AddTimeData(0.5f, (List<object> p) => calls++, null, true, null, -1);
			RunUntil(() => calls == 1);
			TimeCounter.AddTimeData(0.5f, (List<object> p) => calls++, null, true, null, key);
			PlayerLoop.RunSeconds(1f);
			Assert.Equal(2, calls);
		}
	}
}
