using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CppImplementationDetails
{
	// Runs the registered module uninitializers when the app domain unloads or the process exits.
	internal class ModuleUninitializer : Stack
	{
		// Synchronization object
		private static object _lock;
		// Singleton of ModuleUninitializer, so that the callback is registered only once.
		internal static ModuleUninitializer _ModuleUninitializer;

		// AddHandler 
		//    - Synchronized; prepares the handler (JIT) and then pushes it onto our stack.
		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			// Records whether Monitor.Enter actually took the lock, so the finally block releases
			// only a lock that is held.
			bool lockTaken = false;
			try
			{
				// Marks the try block as a constrained execution region, so its finally is
				// prepared ahead of time and still runs under low-resource conditions.
				RuntimeHelpers.PrepareConstrainedRegions();

				Monitor.Enter(ModuleUninitializer._lock, ref lockTaken);
				// JIT-compiles the handler now, so running it during unload needs no compilation
				// when resources may be scarce.
				RuntimeHelpers.PrepareDelegate(handler);
				// Stack order means the last handler registered runs first at unload.
				this.Push(handler);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(ModuleUninitializer._lock);
				}
			}
		}
		// Static initialization of the singleton.
		[SecurityCritical]
		static ModuleUninitializer()
		{
			ModuleUninitializer._lock = new object();
			// Created after the lock, since the constructor subscribes to unload events whose
			// handler needs the lock.
			ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
		}
		// Constructor of the singleton registers the unload handler for when the app domain goes away or the process ends
		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler singletonDomainUnload = new EventHandler(this.SingletonDomainUnload);
			AppDomain.CurrentDomain.DomainUnload += singletonDomainUnload;
			// The same handler is subscribed to both events, so it can run more than once when
			// both fire.
			AppDomain.CurrentDomain.ProcessExit += singletonDomainUnload;
		}
		[SecurityCritical, PrePrepareMethod]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			bool takenLock = false;

			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();

				Monitor.Enter(ModuleUninitializer._lock, ref takenLock);


				// Iterate through all of the registered handlers
				IEnumerator enumerator = this.GetEnumerator();
				// Iterates the stack from newest to oldest; handlers are not popped, so each one
				// stays registered.
				while (enumerator.MoveNext())
				{
					EventHandler handler = (EventHandler)enumerator.Current;
					handler(source, arguments);
				}
			}
			finally
			{
				if (takenLock)
				{
					Monitor.Exit(ModuleUninitializer._lock);
				}
			}
		}
	}
}
