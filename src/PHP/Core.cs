using System;
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace PHP.Runtime
{
	/// <summary>
	/// The state of a running script, its call trace and variables, and the late binding of its
	/// calls to .NET members.
	/// </summary>
	public static class Core
	{
		/// <summary>
		/// $this for the next call; null before a static call.
		/// </summary>
		public static object ThisForStaticContext;
		private static Stack trace;
		private static Stack variableTables;

		public static void Init()
		{
			trace = new Stack();
			variableTables = new Stack();
			// The main script's variables sit below every call's.
			variableTables.Push(new Hashtable());
		}

		/// <summary>
		/// Enters a call; its variables are its own until it is removed, as PHP's local scope.
		/// </summary>
		public static void AddFunctionCallToTrace(string call)
		{
			trace.Push(call);
			variableTables.Push(new Hashtable());
		}

		public static void RemoveFunctionCallFromTrace()
		{
			trace.Pop();
			variableTables.Pop();
		}

		public static void StoreToVariable(object value, object name)
		{
			((Hashtable)variableTables.Peek())[name] = value;
		}

		/// <summary>
		/// Gives null for a variable that was never set, as PHP does.
		/// </summary>
		public static object LoadFromVariable(object name)
		{
			return ((Hashtable)variableTables.Peek())[name];
		}

		/// <summary>
		/// The compiled code holds no PHP references, so a value is its own dereference.
		/// </summary>
		public static object DeReference(object value)
		{
			return value;
		}

		public static object InvokeExternalConstructor(string typeName, ArrayList args)
		{
			Type type = Type.GetType(typeName, true);
			object[] values;
			ConstructorInfo constructor = (ConstructorInfo)Bind(type, ".ctor", type.GetConstructors(), args, out values);
			return constructor.Invoke(values);
		}

		public static object InvokeExternalStaticFunction(string typeName, ArrayList args, object name)
		{
			Type type = Type.GetType(typeName, true);
			object[] values;
			MethodBase method = Bind(type, (string)name, type.GetMethods(BindingFlags.Public | BindingFlags.Static), args, out values);
			return method.Invoke(null, values);
		}

		public static object InvokeFunction(object target, ArrayList args, object name)
		{
			Type type = target.GetType();
			object[] values;
			MethodBase method = Bind(type, (string)name, type.GetMethods(BindingFlags.Public | BindingFlags.Instance), args, out values);
			return method.Invoke(target, values);
		}

		public static void StoreToClassMember(object target, object value, string member)
		{
			PropertyInfo property = Property(target, member);
			object converted;
			if (!Convert(value, property.PropertyType, false, out converted))
			{
				throw Error("Cannot assign " + Describe(value) + " to " + target.GetType().FullName + "::" + member);
			}
			property.SetValue(target, converted, null);
		}

		public static object LoadFromClassMember(object target, string member)
		{
			return Property(target, member).GetValue(target, null);
		}

		/// <summary>
		/// PHP's check of a parameter's class type hint.
		/// </summary>
		public static void CheckTypeHint(object value, string typeName, int argumentNumber)
		{
			Type type = Type.GetType(typeName, true);
			if (!type.IsInstanceOfType(value))
			{
				throw new InvalidOperationException("Argument " + argumentNumber + " passed to " + CurrentCall + " must be an instance of " + type.FullName + ", " + Describe(value) + " given");
			}
		}

		/// <summary>
		/// Picks, among the members of that name with one parameter for each argument, the first
		/// whose parameters take the arguments as they are, else the first that they convert to.
		/// </summary>
		private static MethodBase Bind(Type type, string name, MethodBase[] members, ArrayList args, out object[] values)
		{
			values = new object[args.Count];
			for (int pass = 0; pass < 2; pass++)
			{
				foreach (MethodBase member in members)
				{
					ParameterInfo[] parameters = member.GetParameters();
					if (member.Name != name || parameters.Length != args.Count)
					{
						continue;
					}
					bool fits = true;
					for (int i = 0; i < parameters.Length && fits; i++)
					{
						fits = Convert(args[i], parameters[i].ParameterType, pass == 0, out values[i]);
					}
					if (fits)
					{
						return member;
					}
				}
			}
			throw Error("No " + type.FullName + "::" + name + " takes these " + args.Count + " arguments");
		}

		/// <summary>
		/// Gives the value as the type, converting a number or string to another primitive type as
		/// PHP's loose typing does unless the value must fit as it is.
		/// </summary>
		private static bool Convert(object value, Type type, bool asItIs, out object result)
		{
			result = value;
			if (value == null)
			{
				return !type.IsValueType;
			}
			if (type.IsInstanceOfType(value))
			{
				return true;
			}
			if (asItIs || !type.IsPrimitive || !(value is IConvertible))
			{
				return false;
			}
			try
			{
				result = System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
				return true;
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				return false;
			}
		}

		private static PropertyInfo Property(object target, string member)
		{
			PropertyInfo property = target.GetType().GetProperty(member);
			if (property == null)
			{
				throw Error("Undefined property " + target.GetType().FullName + "::" + member);
			}
			return property;
		}

		private static string Describe(object value)
		{
			return value == null ? "null" : value.GetType().FullName;
		}

		/// <summary>
		/// The call on top of the trace, which errors name.
		/// </summary>
		private static string CurrentCall
		{
			get
			{
				return trace.Count > 0 ? (string)trace.Peek() : "{main}";
			}
		}

		/// <summary>
		/// PHP's fatal error, raised where the script runs.
		/// </summary>
		internal static Exception Error(string message)
		{
			return new InvalidOperationException(message + " in " + CurrentCall);
		}
	}
}
