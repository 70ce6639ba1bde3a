/*
 * Bundles one content database change for event listeners: the package name, the kind of operation
 * and the content ID. The constructor sets all three once, and code outside the class can read
 * them but not set them.
 */
using System;

namespace Tizen.TV.Service.ContentService
{
    /// <summary>
    /// Provides the content database event arguments.
    /// </summary>
    public class ContentDBEventArgs : EventArgs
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

        /// <summary>
        /// Initializes a new instance of the ContentDBEventArgs class.
        /// </summary>
        /// <param name="appPackageName">The application package name.</param>
        /// <param name="operationName">The content operation type.</param> 
        /// <param name="number">The content ID.</param>
        public ContentDBEventArgs(string appPackageName, ContentDBOperationType operationName, string number)
        {
            // Values are stored exactly as passed with no checks, so a null package name or ID
            // reaches listeners unchanged.
            PackageName = appPackageName;
            Operation = operationName;
            // The ID stays a string even though its parameter is named number.
            ID = number;
        }

    }
}
