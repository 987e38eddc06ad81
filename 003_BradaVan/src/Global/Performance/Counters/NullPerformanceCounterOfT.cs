/*
 * Adapts the no-op singleton to any counter interface T for multi-instance factories, returning
 * the same object for every instance name.
 */
using System;
using System.Linq.Expressions;

namespace BradaVan.Global.Performance.Counters
{
	public class NullPerformanceCounter<T> : IMultiInstance<T> where T : IPerformanceCounter
	{
		private static NullPerformanceCounter<T> instance;
		/// <summary>
		/// Built lazily on first read. Expression.Constant requires the singleton to be assignable
		/// to T, so a T it does not implement throws here.
		/// </summary>
		public static NullPerformanceCounter<T> Instance => instance != null
			? instance
			: instance = new NullPerformanceCounter<T>(Expression.Lambda<Func<T>>(
				Expression.Constant(NullPerformanceCounter.Instance, typeof(T))).Compile());

		private readonly Func<T> _creator;

		private NullPerformanceCounter(Func<T> creator)
		{
			_creator = creator;
		}

		public T CreateInstance(string name)
		{
			return _creator();
		}
	}
}
