/*
 * Lets code running inside a WCF operation reach the shared service object. Both methods read the
 * instance from the current OperationContext and return null when there is no operation or the
 * instance is not of the expected type.
 */
using System.ServiceModel;

namespace ValteMex.InformationService.Core
{    
    class InformationServiceLocator
    {
        public static EndpointInfo GetEndpointInfo()
        {
            if (OperationContext.Current == null)
            {
                return null;
            }
            InformationService serviceInstance = OperationContext.Current.InstanceContext.GetServiceInstance() as InformationService;
            return serviceInstance == null
                ? null
                : serviceInstance.GetEndpointInfo();
        }
        public static IInformationService GetInterface()
        {            
            if (OperationContext.Current == null)
            {
                return null;
            }
            return OperationContext.Current.InstanceContext.GetServiceInstance() as IInformationService;
        }
    }
}
