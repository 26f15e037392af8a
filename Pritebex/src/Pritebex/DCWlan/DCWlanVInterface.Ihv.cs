using System;

namespace Pritebex.DCWlan
{
	/// <summary>
	/// The adapter's mode and the requests that need the vendor driver's extension.
	/// </summary>
	public partial class DCWlanVInterface
	{
		/// <summary>
		/// The mode in which this adapter works (client unless it hosts a network)
		/// </summary>
		public DCMode mode
		{
			get
			{
				return _mode;
			}
		}

		/// <summary>
		/// True if the vendor extension is there, which soft AP and WPS need
		/// </summary>
		public bool softAPSupport
		{
			get
			{
				return _ihvExtension;
			}
		}

		/// <summary>
		/// Start WPS PIN configuration.
		/// </summary>
		/// <param name="pin">The eight-digit PIN of the access point</param>
		public void StartWPSPinMode(string pin)
		{
			if (!_ihvExtension)
				throw new DCException("Operation mode not supported.");

			uint errorCode = m_pAdapter.StartWPS(pin);
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}

		/// <summary>
		/// Asks the vendor driver whether its extension is there; false on any error.
		/// </summary>
		private void CheckIHVExtension()
		{
			uint answer;
			_ihvExtension = 0 == m_pAdapter.IhvRequest(_IHV_REQUEST_CODE.IHV_REQ_EXTENSION_PRESENT, null, 0, 0, out answer) && 1 == answer;
		}
	}
}
