// Stands in for Unity's engine: Input, fed each frame by the host through SetMouse, SetTouches and
// SetKeys. A button's down and up are the frames where its held state changes; as on a phone, the
// first touch also drives mouse button 0.
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool held, heldBefore;
		static Touch[] touches = new Touch[0];
		static KeyCode[] keys = new KeyCode[0];

		public static Vector3 mousePosition { get; private set; }

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && held && !heldBefore;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !held && heldBefore;
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static void SetMouse(bool pressed, Vector3 position)
		{
			held = pressed;
			mousePosition = position;
		}

		public static void SetTouches(params Touch[] now)
		{
			touches = now;
			if (now.Length > 0)
			{
				SetMouse(now[0].phase < TouchPhase.Ended, now[0].position);
			}
		}

		public static void SetKeys(params KeyCode[] now)
		{
			keys = now;
		}

		// Keys are held for one frame; a touch that ended is gone and the others stay, stationary.
		internal static void EndFrame()
		{
			heldBefore = held;
			keys = new KeyCode[0];
			touches = touches.Where(t => t.phase < TouchPhase.Ended)
				.Select(t => new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary }).ToArray();
		}
	}
}
