using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Pritebex.DCWlan
{
	/// <summary>
	/// Summary description for DCAdapterManager.
	/// I made it as a component to easily create it in the forms, this allows us to handle the broadcast events
	/// that are raised form the adapters. The manager must be allocated in the thread on which we listen
	/// to the Windows messages. Thus the resposlibility falls upon the client app to create it.
	/// </summary>
	public partial class DCAdaptersManager : Component
	{
		#region Member Fields
		/// <summary>
		/// Holds the designer-created child components that Dispose releases.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion
	
		#region Class constructor and Windows Forms generated code
		#region IL Class Compositon

		/// <summary>
		/// Like the parameterless constructor, registers for the broadcast events; the container
		/// holds the manager.
		/// </summary>
		public DCAdaptersManager(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			/// 
			bool bSuccess = false; 
			
			try
			{
				container.Add(this);
				InitializeComponent();
				RegisterForWlanEvents();
				bSuccess  = true;
				
			}
			finally
			{ 
				if (!bSuccess)
				{ 
					base.Dispose(true);
				}
			}
		}
		#endregion
	
		public DCAdaptersManager()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			/// 
			bool bSuccess = false; 
			
			try
			{
                InitializeComponent();
                // Only one manager can be registered at a time; constructing another while it is
                // not disposed throws here, and the new one is disposed by the finally block.
                RegisterForWlanEvents();
				bSuccess  = true;
				
			}
			finally
			{ 
				if (!bSuccess)
				{ 
					base.Dispose(true);
				}
			}
		}
		#endregion

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if(disposing)
            {
                try
                {
                    NativeWifi.UnregisterWlanEvents(this);
                    if( components != null )
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
		}
		#region Middle Functions

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

        private void RegisterForWlanEvents()
        {
            // initializes the event callback system
            if (!NativeWifi.RegisterWlanEvents(this))
                throw new DCException("Cannot regist for events, manager already exists!");
        }
		#endregion
		
		#region Broadcast event raising

		/// <summary>
		/// Synchronized makes the event's add and remove accessors lock, so subscribing from
		/// several threads is serialised.
		/// </summary>
		[method: MethodImplAttribute(MethodImplOptions.Synchronized)]
		public event DCEventHandler BroadcastEvent;

		/// <summary>
		/// The handler is copied to a local first, so an unsubscribe between the null check and the
		/// call cannot cause a null invocation.
		/// </summary>
		protected void raise_BroadcastEvent(object sender, DCEventArgs e) 
		{
			DCEventHandler handler = this.BroadcastEvent;
			if (handler != null) 
				{
					handler(sender, e);
				}
		}
		/// <summary>
		/// We call this function every time we receive a broadcast event
		/// </summary>
		/// <param name="adapter">The guid of the adapter that broadcasted</param>
		/// <param name="type">Event type</param>
		/// <param name="description">Additional event info</param>
		public void RaiseDCEvent(Guid adapter, DCEventType type, string description)
		{
			DCEventArgs e = new DCEventArgs(type, description);
			raise_BroadcastEvent(this, e);
		}
		#endregion

		/// <summary>
		/// Gets all supported adapters
		/// </summary>
		public DCAdapter[] m_adapters
		{
			// Every read runs the adapter search again and returns a new array.
			get { return FindAllSupportedAdapters(); }
		}
        
    }
	/// <summary>
	/// The class represent an adapter
	/// </summary>
	public class DCAdapter
	{
		/// <summary>
		/// The vendor name of the adapter
		/// </summary>
		public string name;
		/// <summary>
        /// GUID of the network interface 
        /// </summary>
		public Guid guid;
		/// <summary>
		/// Is it a virtual interface?
		/// </summary>
		public bool vInterface;
		/// <summary>
		/// True if the SDK supports it,
		/// otherwise it is false and the interface will not be returned when call FindAllSupportedAdapters
		/// of the manager.
		/// </summary>
		public bool supportDC;
		/// <summary>
		/// The mode in which the adapter is currently working
		/// </summary>
		public DCMode type;
	}

}
