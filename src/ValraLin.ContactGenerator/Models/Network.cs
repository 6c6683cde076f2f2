/*
 * Builds a network record in which only Domain comes from the language's list. The IPv4 and IPv6
 * addresses and the MAC come from InternalGenerator and do not depend on the language. The tests
 * expect four dotted octets from 1 to 254, eight colon-separated groups of four hex digits and six
 * colon-separated pairs of hex digits.
 */
namespace ValraLin.ContactGenerator.Models
{
    #region Using Directives

    using Internal;
    using System.Collections.Generic;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Een netwerk
    /// </summary>
    public class Network
    {
        #region Private Constructors

        private Network(Repository repository)
        {
            Domain = Repository.Pick(repository.Domains);
            IpAddressV4 = InternalGenerator.IpAddressV4();
            IpAddressV6 = InternalGenerator.IpAddressV6();
            Mac = InternalGenerator.Mac();
        }

        #endregion Private Constructors

        #region Public Properties

        public string Domain { get; }
        public string IpAddressV4 { get; }
        public string IpAddressV6 { get; }
        public string Mac { get; }

        #endregion Public Properties

        #region Internal Methods

        internal static Network Generate(Repository repository) => new Network(repository);

        internal static List<Network> Generate(Repository repository, int count) => Enumerable.Range(0, count).Select(i => Generate(repository)).ToList();

        #endregion Internal Methods
    }
}
