/*
 * Bundles one content database change for event listeners: the package name, the kind of operation
 * and the content ID. The constructor (in ContentDBEvent.cs) sets all three once, and code outside the class can read
 * them but not set them.
 */
using System;

namespace Tizen.TV.Service.ContentService
{
    /// <summary>
    /// Provides the content database event arguments.
    /// </summary>
    public partial class ContentDBEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the application package name.
        /// </summary>
        public string PackageName { get; private set; }

        /// <summary>
        /// Gets the content operation type.
        /// </summary>
        public ContentDBOperationType Operation { get; private set; }

        /// <summary>
        /// Gets the content ID.
        /// </summary>
        public String ID { get; private set; }
    }
}
