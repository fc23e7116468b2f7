/*
 * Choices of connection balancer; the values are implicit and count up from zero in the order
 * declared.
 */
namespace GarriNix.ServerConnection
{
	public enum ConnectionStringTypes
	{
		Ipv6ConnectionBalancer,
		GermanyConnectionBalancer,
		LocalhostConnectionBalancer,
		MelvinorPhotonHomeConnectionBalancer,
		AlsarexConnectionBalancer
	}  
}
