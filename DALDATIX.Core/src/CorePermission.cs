/*
 * Named permissions, each created on the first read of its static property and cached in a static
 * field. Later reads return the same object. The string passed to the base constructor is the
 * permission's identifier.
 */
using DALDATIX.Core.Common;

namespace DALDATIX.Core
{
	public class CorePermission : Permission
	{
		/// <summary>
		/// Caches for the properties below. Each is null until the first read of its property.
		/// </summary>
		private static Permission registrationRequest_Approve;
		private static Permission registrationRequest_Reject;
		private static Permission fm1_ViewCertificate;
		private static Permission fm1_Reject;
		private static Permission fm1_RequestInfo;
		private static Permission fm1_Export;
		private static Permission fm1_NextStage;
		private static Permission fm1_PrevStage;
		private static Permission fm1_Save;
		private static Permission receipt_ReSend;
		private static Permission receipt_Send;

		/// <summary>
		/// Protected, so instances come only from the static properties here or from subclasses.
		/// </summary>
		protected CorePermission(string id) : base(id)
		{
		}

		#region RegistrationRequest

		public static Permission RegistrationRequest_Approve
		{
			// Example: the first read of RegistrationRequest_Approve creates
			// CorePermission("RegistrationRequest_Approve") and stores it in the field. The second
			// read finds it non-null and returns the same object.
			get { return registrationRequest_Approve ?? (registrationRequest_Approve = new CorePermission("RegistrationRequest_Approve")); }
		}

		public static Permission RegistrationRequest_Reject
		{
			get { return registrationRequest_Reject ?? (registrationRequest_Reject = new CorePermission("RegistrationRequest_Reject")); }
		}

		#endregion

		#region FM1

		/// <summary>
		/// Each FM1 property follows the same pattern, with an identifier string of its own.
		/// </summary>
		public static Permission FM1_Reject
		{
			get { return fm1_Reject ?? (fm1_Reject = new CorePermission("FM1_Reject")); }
		}

		public static Permission FM1_ViewCertificate
		{
			get { return fm1_ViewCertificate ?? (fm1_ViewCertificate = new CorePermission("FM1_ViewCertificate")); }
		}


		public static Permission FM1_ReguestInfo
		{
			get { return fm1_RequestInfo ?? (fm1_RequestInfo = new CorePermission("FM1_RequestInfo")); }
		}

		public static Permission FM1_Export
		{
			get { return fm1_Export ?? (fm1_Export = new CorePermission("FM1_Export")); }
		}

		public static Permission FM1_NextStage
		{
			get { return fm1_NextStage ?? (fm1_NextStage = new CorePermission("FM1_NextStage")); }
		}

		public static Permission FM1_PrevStage
		{
			get { return fm1_PrevStage ?? (fm1_PrevStage = new CorePermission("FM1_PrevStage")); }
		}

		public static Permission FM1_Save
		{
			get { return fm1_Save ?? (fm1_Save = new CorePermission("FM1_Save")); }
		}

		#endregion

		#region Receipt

		/// <summary>
		/// Receipt permissions are cached the same way as the ones above.
		/// </summary>
		public static Permission Receipt_ReSend
		{
			get { return receipt_ReSend ?? (receipt_ReSend = new CorePermission("Receipt_ReSend")); }
		}

		public static Permission Receipt_Send
		{
			get { return receipt_Send ?? (receipt_Send = new CorePermission("Receipt_Send")); }
		}

		#endregion
	}
}
