using System;
using System.Reflection;

namespace PHP.Runtime
{
	public static class Lang
	{
		/// <summary>
		/// Attaches a handler to a .NET event of the target, as PHP code has no += for events.
		/// </summary>
		public static void add_event(object target, string eventName, object handler)
		{
			EventInfo eventInfo = target.GetType().GetEvent(eventName);
			if (eventInfo == null)
			{
				throw Core.Error("Undefined event " + target.GetType().FullName + "::" + eventName);
			}
			eventInfo.AddEventHandler(target, (Delegate)handler);
		}
	}
}
