// Stand-in for Windows.Devices.Sensors of the Windows Runtime. Sensors are devices this machine
// does not have: every GetDefault answers null, as Windows does on a computer without that sensor,
// so the program takes its own "no sensor" path. A test may make a sensor object of its own and
// readings with their event args to hand to a handler. Only the members that the project calls.
using System;
using Windows.Foundation;

namespace Windows.Devices.Sensors
{
	public enum AccelerometerReadingType { Standard, Linear, Gravity }

	public enum SimpleOrientation
	{
		NotRotated, Rotated90DegreesCounterclockwise, Rotated180DegreesCounterclockwise,
		Rotated270DegreesCounterclockwise, Faceup, Facedown
	}

	public sealed class Accelerometer
	{
		public Accelerometer() { }
		public static Accelerometer GetDefault(AccelerometerReadingType readingType) => null;
		public uint MinimumReportInterval { get; }
		public uint ReportInterval { get; set; }
		public event TypedEventHandler<Accelerometer, AccelerometerReadingChangedEventArgs> ReadingChanged;
		public event TypedEventHandler<Accelerometer, AccelerometerShakenEventArgs> Shaken;
	}

	public sealed class AccelerometerReading
	{
		public AccelerometerReading(double x, double y, double z)
		{
			AccelerationX = x;
			AccelerationY = y;
			AccelerationZ = z;
		}
		public double AccelerationX { get; }
		public double AccelerationY { get; }
		public double AccelerationZ { get; }
	}

	public sealed class AccelerometerReadingChangedEventArgs
	{
		public AccelerometerReadingChangedEventArgs(AccelerometerReading reading) { Reading = reading; }
		public AccelerometerReading Reading { get; }
	}

	public sealed class AccelerometerShakenEventArgs { }

	public sealed class SimpleOrientationSensor
	{
		public SimpleOrientationSensor() { }
		public static SimpleOrientationSensor GetDefault() => null;
		public event TypedEventHandler<SimpleOrientationSensor, SimpleOrientationSensorOrientationChangedEventArgs> OrientationChanged;
	}

	public sealed class SimpleOrientationSensorOrientationChangedEventArgs
	{
		public SimpleOrientationSensorOrientationChangedEventArgs(SimpleOrientation orientation) { Orientation = orientation; }
		public SimpleOrientation Orientation { get; }
	}

	public sealed class LightSensor
	{
		public LightSensor() { }
		public static LightSensor GetDefault() => null;
		public uint MinimumReportInterval { get; }
		public uint ReportInterval { get; set; }
		public event TypedEventHandler<LightSensor, LightSensorReadingChangedEventArgs> ReadingChanged;
	}

	public sealed class LightSensorReading
	{
		public LightSensorReading(float illuminanceInLux) { IlluminanceInLux = illuminanceInLux; }
		public float IlluminanceInLux { get; }
	}

	public sealed class LightSensorReadingChangedEventArgs
	{
		public LightSensorReadingChangedEventArgs(LightSensorReading reading) { Reading = reading; }
		public LightSensorReading Reading { get; }
	}
}
