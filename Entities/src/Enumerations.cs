namespace Entities
{
	// Los valores numéricos de ChangeType, SourceType y SubscriptionStates son códigos de la base de datos
	public enum ChangeType
	{
		None = 0,
		Create = 1,
		New = Create,
		Update = 2,
		Delete = 3,
		Cancellation = 4
	}

	public enum SourceType
	{
		Demo = 1
	}

	public enum SubscriptionStates
	{
		Processing = 1,
		Created = 2,
		Error = 3
	}

	public enum AppointmentState
	{
		Open,
		Closed
	}

	public enum UserPermission
	{
		None,
		Author,
		Custom,
		Editor,
		Reviewer
	}
}

namespace Entities.Enumerations
{
	public enum EnumMeetingUrgency
	{
		Low = 0,
		Normal = 1,
		High = 2
	}
}

namespace Entities.Component
{
	// El espacio de nombres tiene que contener algún tipo para existir en el ensamblado
	internal static class ComponentNamespace
	{
	}
}
