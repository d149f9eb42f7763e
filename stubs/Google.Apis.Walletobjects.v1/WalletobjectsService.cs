// Stand-in for the Google.Apis.Walletobjects.v1 client (not served on NuGet): the called members only; the wallet REST service is a remote host.
using System.Collections.Generic;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;
using Google.Apis.Walletobjects.v1.Data;

namespace Google.Apis.Walletobjects.v1
{
    /// <summary>Client for the Wallet Objects REST service; requests go out through Google.Apis' own request pipeline.</summary>
    public class WalletobjectsService : BaseClientService
    {
        public WalletobjectsService(BaseClientService.Initializer initializer) : base(initializer)
        {
            Giftcardobject = new GiftcardobjectResource(this);
        }

        public override IList<string> Features => new string[0];
        public override string Name => "walletobjects";
        public override string BaseUri => BaseUriOverride ?? "https://walletobjects.googleapis.com/";
        public override string BasePath => "";
        public override string BatchUri => BaseUri + "batch";
        public override string BatchPath => "batch";

        public virtual GiftcardobjectResource Giftcardobject { get; }
    }

    /// <summary>The giftcardobject collection.</summary>
    public class GiftcardobjectResource
    {
        private readonly IClientService service;

        public GiftcardobjectResource(IClientService service)
        {
            this.service = service;
        }

        /// <summary>Replaces the gift card object named by resourceId with body.</summary>
        public virtual UpdateRequest Update(GiftCardObject body, string resourceId)
        {
            return new UpdateRequest(service, body, resourceId);
        }

        /// <summary>PUT walletobjects/v1/giftCardObject/{resourceId}.</summary>
        public class UpdateRequest : ClientServiceRequest<GiftCardObject>
        {
            public UpdateRequest(IClientService service, GiftCardObject body, string resourceId) : base(service)
            {
                ResourceId = resourceId;
                Body = body;
                InitParameters();
            }

            [RequestParameter("resourceId", RequestParameterType.Path)]
            public virtual string ResourceId { get; private set; }

            private GiftCardObject Body { get; set; }

            protected override object GetBody() => Body;

            public override string MethodName => "update";
            public override string HttpMethod => "PUT";
            public override string RestPath => "walletobjects/v1/giftCardObject/{resourceId}";

            protected override void InitParameters()
            {
                base.InitParameters();
                RequestParameters.Add("resourceId", new Parameter
                {
                    Name = "resourceId",
                    IsRequired = true,
                    ParameterType = "path",
                    DefaultValue = null,
                    Pattern = null,
                });
            }
        }
    }
}
