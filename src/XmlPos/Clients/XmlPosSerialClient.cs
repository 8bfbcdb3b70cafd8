using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Clients
{
	public partial class XmlPosSerialClient : XmlPosClientBase
	{
		/// <summary>
		/// Holds no resources to release here.
		/// </summary>
		public override void Dispose()
		{
		}
	}
}
