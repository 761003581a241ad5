/*
 * Builds WCF bindings and typed client proxies for the access control and management services.
 * CreateCustomBinding chooses an HTTPS or plain HTTP transport element from the encryption flag.
 * Both client creators pass that binding with an endpoint address that carries a fixed DNS
 * identity. The first encrypted client created here calls
 * CertificateValidation.ActivateCustomValidation and sets a static flag, so later encrypted
 * clients skip that call.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CyberSecurity.CommonUtilities;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio;

public static class AAServiceFactory
{
    /// <summary>
    /// Set once custom validation has been activated and never cleared, so later encrypted clients
    /// skip the activation call.
    /// </summary>
    private static bool _signedUpServerCertValCallback;

    /// <summary>
    /// Builds a binding with one transport element: HTTPS when encryption is true, plain HTTP
    /// otherwise, with the same message and buffer limits in both cases. The timeout is in seconds
    /// and is applied to all four timeouts, so 6 gives six seconds each for send, receive, open and
    /// close.
    /// </summary>
    public static Binding CreateCustomBinding(int timeout, bool encryption)
    {
        List<BindingElement> transportBindingElements =
            new List<BindingElement>(1);

        if (encryption)
        {
            var binding = new HttpsTransportBindingElement
            {
                MaxReceivedMessageSize = Int32.MaxValue - 1,
                MaxBufferSize = Int32.MaxValue - 1,
                MaxBufferPoolSize = 524288
            };

            transportBindingElements.Add(binding);
        }
        else
        {
            var binding = new HttpTransportBindingElement
            {
                MaxReceivedMessageSize = Int32.MaxValue - 1,
                MaxBufferSize = Int32.MaxValue - 1,
                MaxBufferPoolSize = 524288
            };

            transportBindingElements.Add(binding);
        }

        var customBinding = new CustomBinding(transportBindingElements)
        {
            SendTimeout = TimeSpan.FromSeconds(timeout),
            ReceiveTimeout = TimeSpan.FromSeconds(timeout),
            CloseTimeout = TimeSpan.FromSeconds(timeout),
            OpenTimeout = TimeSpan.FromSeconds(timeout)
        };

        return customBinding;
    }

    /// <summary>
    /// Uses a plain HTTP transport with the same size limits as CreateCustomBinding. It allows up
    /// to 200 pending accepts and leaves the buffer pool size at its default.
    /// </summary>
    public static Binding CreateWsHttpBindingInsecure(int timeout)
    {
        var binding = new HttpTransportBindingElement
        {
            MaxReceivedMessageSize = Int32.MaxValue - 1,
            MaxBufferSize = Int32.MaxValue - 1,
            MaxPendingAccepts = 200
        };

        var customBinding = new CustomBinding(binding)
        {
            SendTimeout = TimeSpan.FromSeconds(timeout),
            ReceiveTimeout = TimeSpan.FromSeconds(timeout),
            CloseTimeout = TimeSpan.FromSeconds(timeout),
            OpenTimeout = TimeSpan.FromSeconds(timeout)
        };

        return customBinding;
    }

    /// <summary>
    /// Returns a standard WSHttpBinding rather than a custom one. It uses transport-level security
    /// with no client credential, and the timeout defaults to 6 seconds.
    /// </summary>
    public static WSHttpBinding CreateWsHttpBinding(int timeout = 6)
    {
        var binding = new WSHttpBinding
        {
            Security =
            {
                Mode = SecurityMode.Transport,
                Transport = {ClientCredentialType = HttpClientCredentialType.None}
            },
            SendTimeout = TimeSpan.FromSeconds(timeout),
            ReceiveTimeout = TimeSpan.FromSeconds(timeout),
            CloseTimeout = TimeSpan.FromSeconds(timeout),
            OpenTimeout = TimeSpan.FromSeconds(timeout)
        };

        return binding;
    }

    /// <summary>
    /// Validation is activated only for an encrypted client. An unencrypted client leaves the flag
    /// unset, so a later encrypted client still activates it. The endpoint identity is fixed rather
    /// than taken from endpointUrl, and a malformed URL makes the Uri constructor throw
    /// UriFormatException.
    /// </summary>
    public static AccessControlInterfaceClient CreateAccessControlClient(string endpointUrl, bool encryption, int timeout = 6)
    {
        if (encryption && !_signedUpServerCertValCallback)
        {
            CertificateValidation.ActivateCustomValidation();
            _signedUpServerCertValCallback = true;
        }

        var binding = CreateCustomBinding(timeout, encryption);
        var identity = new DnsEndpointIdentity("localhost.com");
        var endpointAddress = new EndpointAddress(new Uri(endpointUrl), identity);

        var remoteAddress = new AccessControlInterfaceClient(binding, endpointAddress);

        return remoteAddress;
    }

    /// <summary>
    /// Follows the same steps as CreateAccessControlClient but produces a management client. Both
    /// methods share the activation flag, so whichever encrypted client is created first triggers
    /// validation.
    /// </summary>
    public static ManagementInterfaceClient CreateManagementClient(string endpointUrl, bool encryption, int timeout = 6)
    {
        if (encryption && !_signedUpServerCertValCallback)
        {
            CertificateValidation.ActivateCustomValidation();
            _signedUpServerCertValCallback = true;
        }

        var binding = CreateCustomBinding(timeout, encryption);

        var identity = new DnsEndpointIdentity("localhost.com");
        var endpointAddress = new EndpointAddress(new Uri(endpointUrl), identity);

        var remoteAddress = new ManagementInterfaceClient(binding, endpointAddress);

        return remoteAddress;
    }
}
