using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PlayerPartsTests : PlayerTest
	{
		/// <summary>
		/// The relay's first step (PlayerManager.EquipArmor_NSNS_Step1): the game runs at 0.2 while the
		/// camera swings round to show the hero over 0.2 × 1 s, and a game timer of the same length
		/// starts the next step. The camera's move ends with the timer, in front of the hero and
		/// looking back at it.
		/// </summary>
		[Fact]
		public void RelayCameraMoveEndsWithItsTimer()
		{
			Boot();
			TimeCounter.Clear(true);
			GameObject hero = new GameObject("hero");
			GameObject cameraObject = new GameObject("camera");
			PlayerCamera playerCamera = hero.AddComponent<PlayerCamera>();
			playerCamera.cameraObject = cameraObject;
			PlayerLoop.Step();

			float fTimeScale = 0.2f;
			float cameraEnd = -1f;
			float timerEnd = -1f;
			playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.CCShow_firstStep, fTimeScale * 1f);
			playerCamera.SetMoveEndCallback(() => cameraEnd = Time.unscaledTime);
			TimeCounter.AddTimeData(fTimeScale * 1f, (List<object> p) => timerEnd = Time.unscaledTime, null, true, "EquipArmor_NSNS_Step2");
			GameRootBLL.SetTimeScale(fTimeScale);
			float start = Time.unscaledTime;

			PlayerLoop.RunSeconds(0.1f);
			Assert.Equal(-1f, cameraEnd);
			PlayerLoop.RunSeconds(0.3f);
			GameRootBLL.SetTimeScale(1f);

			Assert.InRange(cameraEnd - start, 0.19f, 0.23f);
			Assert.InRange(timerEnd - cameraEnd, -0.01f, 0.11f);
			Vector3 toCamera = cameraObject.transform.position - hero.transform.position;
			Assert.True(Vector3.Dot(toCamera, hero.transform.forward) > 0f);
			Assert.True(Vector3.Dot(cameraObject.transform.forward, hero.transform.forward) < 0f);
		}
	}
}
