// Stands in for the Cognito identity sign-in service (AWSSDK.CognitoIdentity's
// CognitoAWSCredentials): no sign-in happens; the pool's id serves as the identity id, and the
// credentials are fixed plain keys, which a local S3 such as moto accepts.
using Amazon.Runtime;

namespace Amazon.CognitoIdentity
{
    /// <summary>
    /// Credentials for an identity of an identity pool, as AttachmentManager asks for them.
    /// </summary>
    public class CognitoAWSCredentials : AWSCredentials
    {
        private readonly string identityPoolId;

        public CognitoAWSCredentials(string identityPoolId, RegionEndpoint region)
        {
            this.identityPoolId = identityPoolId;
        }

        /// <summary>
        /// The identity id; with no sign-in, each pool has one identity, named by the pool's id.
        /// </summary>
        public string GetIdentityId()
        {
            return identityPoolId;
        }

        /// <summary>
        /// Plain access and secret keys; a local S3 takes any.
        /// </summary>
        public override ImmutableCredentials GetCredentials()
        {
            return new ImmutableCredentials("cognito-stand-in", "cognito-stand-in", null);
        }
    }
}
