/*
 * Reflection-based test double: Create makes a DispatchProxy that implements T, and every
 * interface call lands in Invoke. Invoke records the call in Calls, then uses the answer
 * registered under that member name, or else a default. Tests set answers before use and read
 * Calls afterwards to check what was called with which arguments.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace CoreUseCases.Tests
{
    /// <summary>
    /// Test double for an interface: answers the members given in Answers, records every call, and
    /// returns default values (completed tasks for async members) for the rest.
    /// </summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        /// <summary>
        /// Keyed by method name alone, so overloads share one answer. Property getters arrive under
        /// names such as "get_AppDataFolder".
        /// </summary>
        public Dictionary<string, Func<object[], object>> Answers { get; } = new Dictionary<string, Func<object[], object>>();
        public List<(string Name, object[] Args)> Calls { get; } = new List<(string, object[])>();

        public static Fake<T> Create()
        {
            // The object DispatchProxy returns implements T but is a Fake<T> instance, hence the
            // cast through object.
            return (Fake<T>)(object)DispatchProxy.Create<T, Fake<T>>();
        }

        /// <summary>
        /// The same instance, seen as the interface.
        /// </summary>
        public T Object => (T)(object)this;

        public Fake<T> Answer(string member, Func<object[], object> answer)
        {
            // Assigning through the indexer replaces any earlier answer for that name. Returning
            // this allows chained Answer calls.
            Answers[member] = answer;
            return this;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            // The call is recorded before any answer runs, so a call whose answer throws still
            // appears in Calls.
            Calls.Add((targetMethod.Name, args));
            if (Answers.TryGetValue(targetMethod.Name, out var answer))
            {
                return answer(args);
            }

            var returnType = targetMethod.ReturnType;
            if (returnType == typeof(Task))
            {
                return Task.CompletedTask;
            }
            // For Task<TResult>, Task.FromResult<TResult> is built by reflection with
            // default(TResult). For example, Task<bool> completes with false and Task<string> with
            // null.
            if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(Task<>))
            {
                var result = returnType.GetGenericArguments()[0];
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(result)
                    .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
            }
            // Value types get their default, for example 0 for int. Void and reference types get
            // null.
            return returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
        }
    }
}
