/// <summary>
/// Two serializable enums list the same four wheel kinds: steering, driven, both, or plain.
/// </summary>
[System.Serializable]
public enum wheelType {Steer, SteerAndMotor, Motor, JustAWheel}
[System.Serializable]
public enum wheelTypes {Steer, SteerAndMotor, Motor, JustAWheel}		// типы колес
