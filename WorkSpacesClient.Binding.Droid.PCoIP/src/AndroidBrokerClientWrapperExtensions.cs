/// <summary>
/// Declares an internal class with no fields, methods or other members.
/// </summary>
internal class AndroidBrokerClientWrapperExtensions {
}
