/*
 * Operations request message: a Message whose Details are OperationsRequestDetails.
 */
namespace DALDATIX.Core.BL.Models
{
	public class OperationsRequestMessage : Message<OperationsRequestDetails>
	{
	}
}
