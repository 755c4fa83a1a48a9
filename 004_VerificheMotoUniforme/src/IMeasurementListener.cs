/// <summary>
/// Callback that receives a measured double value together with the ParameterSet passed alongside
/// it.
/// </summary>
internal interface IMeasurementListener
{
    void OnMeasured(double value, ParameterSet parameters);
}
