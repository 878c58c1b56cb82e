// A plain stand-in for the Unity engine's UI and Standard Assets' motion blur, not the engine:
// the widgets hold their values, and a text records the fade it was asked for.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public float targetAlpha = 1, fadeDuration;

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			targetAlpha = alpha;
			fadeDuration = duration;
		}
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Toggle : Behaviour
	{
		bool on;

		public readonly ToggleEvent onValueChanged = new ToggleEvent();

		/// <summary>A change calls the listeners wired to onValueChanged.</summary>
		public bool isOn
		{
			get => on;
			set {
				if (on == value)
					return;
				on = value;
				onValueChanged.Invoke(value);
			}
		}

		public class ToggleEvent
		{
			System.Action<bool> listeners;

			public void AddListener(System.Action<bool> call) => listeners += call;

			public void Invoke(bool value) => listeners?.Invoke(value);
		}
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class CameraMotionBlur : UnityEngine.Behaviour
	{
	}
}
