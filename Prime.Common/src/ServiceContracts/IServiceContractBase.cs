namespace Prime.ServiceContracts
{
    /// <summary>
    /// Common base of the service contracts that share no operations of their own.
    /// </summary>
    public interface IServiceContractBase
    {
    }
}
