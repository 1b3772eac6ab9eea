/*
 * Subclasses AbstractManifest without adding members; the empty public constructor only runs base
 * construction.
 */
using ObjectStore.pluginbase;
using ObjectStore;

namespace CommissioningPCOManifest {
    public class CommissioningPCOManifest : AbstractManifest {
        public CommissioningPCOManifest()
        {

        }
    }
}
