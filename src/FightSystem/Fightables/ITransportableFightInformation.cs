namespace GarriNix.FightSystem.Fightables
{
    //Предназначен для обертывания класса, таким, что он может быть передан на клиент.

    public interface ITransportableFightInformation<TTransport>
    {
        /// <summary>
        /// Builds the form that can be sent to the client.
        /// </summary>
        TTransport GetInformationToTransport();
        /// <summary>
        /// Restores state from a transported form on the receiving side.
        /// </summary>
        void ApplyTransportedInformation(TTransport information);
    }
}
