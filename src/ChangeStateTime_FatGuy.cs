/// <summary>
/// A separate rider type that setup code tells apart from its base by type.
/// </summary>
public class ChangeStateTime_FatGuy : ChangeStateTime {
}
