// Stand-in for the product's components service: answers GetComponentsInfoByProduct from the
// packages folder, one component per file of the product's sub-folder, in name order.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using WebCompanionInstaller.UpdateService;

namespace Backend
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    internal class ComponentsService : ComponentsServiceSoap
    {
        private readonly BackendServer _server;

        public ComponentsService(BackendServer server)
        {
            _server = server;
        }

        #region Implementation of ComponentsServiceSoap

        public ComponentsInfoResponse GetComponentsInfoByProduct(string product, ComponentsInfoRequest request)
        {
            var folder = Path.Combine(_server.PackagesFolder, product);
            var files = Directory.Exists(folder)
                ? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray()
                : new string[0];
            var requiredVersion = request != null ? request.RequiredVersion : null;

            var components = files.Select(f => new ComponentInfo
            {
                Version = string.IsNullOrEmpty(requiredVersion) ? Path.GetFileNameWithoutExtension(f) : requiredVersion,
                DownloadUrl = new Uri(_server.BaseUri, "files/" + Uri.EscapeDataString(product) + "/" + Uri.EscapeDataString(f)).ToString()
            }).ToArray();

            Console.WriteLine("components {0} (partner {1}, campaign {2}, platform {3}, version {4}): {5} file(s)",
                product,
                request != null ? request.Partner : null,
                request != null ? request.Campaign : null,
                request != null ? request.Platform : null,
                requiredVersion,
                components.Length);
            return new ComponentsInfoResponse { Components = components };
        }

        #endregion
    }
}
