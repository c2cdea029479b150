/*
 * Operations response message: a Message whose Details are OperationsResponseDetails.
 */
namespace DALDATIX.Core.BL.Models
{
	public class OperationsResponseMessage : Message<OperationsResponseDetails>
	{
	}
}
