/// <summary>
/// The trigger sensor under the name the level graphs use.
/// </summary>
public class TriggerSensor_Wrapper : TriggerSensor
{
}
