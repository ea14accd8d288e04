// Stand-in for Managed DirectX DirectInput, a game controller that no registry serves and this
// machine doesn't have. Only the members that MainForm calls. No controller is attached unless
// Manager.Attach plugs one in; it then reports the axes and buttons that its State was given.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
	public enum DeviceClass
	{
		GameControl = 4
	}

	public enum EnumDevicesFlags
	{
		AttachedOnly = 1
	}

	public enum DeviceDataFormat
	{
		Joystick = 0
	}

	[Flags]
	public enum CooperativeLevelFlags
	{
		Exclusive = 1,
		Foreground = 4
	}

	[Flags]
	public enum DeviceObjectTypeFlags
	{
		Axis = 3
	}

	public enum ParameterHow
	{
		ById = 1
	}

	public class InputException : Exception
	{
	}

	public class NotAcquiredException : InputException
	{
	}

	public class InputLostException : InputException
	{
	}

	public struct InputRange
	{
		public int Min;
		public int Max;

		public InputRange(int min, int max)
		{
			this.Min = min;
			this.Max = max;
		}
	}

	/// <summary>
	/// A reading of the controller: axes from -1000 to +1000, a byte a button (0x80 pressed).
	/// </summary>
	public struct JoystickState
	{
		private int x;
		private int y;
		private byte[] buttons;

		public JoystickState(int x, int y, byte[] buttons)
		{
			this.x = x;
			this.y = y;
			this.buttons = buttons;
		}

		public int X
		{
			get { return this.x; }
		}

		public int Y
		{
			get { return this.y; }
		}

		public byte[] GetButtons()
		{
			return this.buttons;
		}

		// The hat is centred: -1 on each of the four.
		public int[] GetPointOfView()
		{
			return new int[] { -1, -1, -1, -1 };
		}
	}

	/// <summary>
	/// An attached controller; State is what it reports now.
	/// </summary>
	public class DeviceInstance
	{
		public Guid InstanceGuid = Guid.NewGuid();
		public JoystickState State = new JoystickState(0, 0, new byte[32]);
	}

	public class DeviceObjectInstance
	{
		public int ObjectId;

		public DeviceObjectInstance(int objectId)
		{
			this.ObjectId = objectId;
		}
	}

	public class DeviceProperties
	{
		public void SetRange(ParameterHow how, int objectId, InputRange range)
		{
		}
	}

	public static class Manager
	{
		private static ArrayList attached = new ArrayList();

		// Plugs a controller in, or takes it out again.
		public static void Attach(DeviceInstance controller)
		{
			attached.Add(controller);
		}

		public static void Detach(DeviceInstance controller)
		{
			attached.Remove(controller);
		}

		public static ArrayList GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags)
		{
			return (ArrayList)attached.Clone();
		}

		internal static DeviceInstance Find(Guid instance)
		{
			foreach (DeviceInstance controller in attached)
			{
				if (controller.InstanceGuid == instance)
					return controller;
			}
			return null;
		}
	}

	public class Device
	{
		private DeviceInstance controller;
		private bool acquired = false;
		private DeviceProperties properties = new DeviceProperties();

		public Device(Guid instance)
		{
			this.controller = Manager.Find(instance);
		}

		public void SetDataFormat(DeviceDataFormat format)
		{
		}

		public void SetCooperativeLevel(Control owner, CooperativeLevelFlags flags)
		{
		}

		// An X axis and a Y axis.
		public DeviceObjectInstance[] Objects
		{
			get
			{
				return new DeviceObjectInstance[] {
					new DeviceObjectInstance((int)DeviceObjectTypeFlags.Axis),
					new DeviceObjectInstance((int)DeviceObjectTypeFlags.Axis | 0x100) };
			}
		}

		public DeviceProperties Properties
		{
			get { return this.properties; }
		}

		public void Acquire()
		{
			this.acquired = true;
		}

		public void Unacquire()
		{
			this.acquired = false;
		}

		public void Poll()
		{
			if (!this.acquired)
				throw new NotAcquiredException();
		}

		public JoystickState CurrentJoystickState
		{
			get
			{
				if (!this.acquired)
					throw new NotAcquiredException();
				return this.controller.State;
			}
		}
	}
}
