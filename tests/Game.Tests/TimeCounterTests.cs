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
		}
	}
}
