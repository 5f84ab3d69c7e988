using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Message information object. 
/// 
/// Any message sent by web page will fire an Message Receieved event on native side with an object of this type.
/// A common url scheme "uniwebview://" has a message loop like below:
///     uniwebview://(PATH)?(KEY0)=(VALUE0)&(KEY1)=(VALUE1)...
/// 
/// PATH is used to distinguish different messages with different purposes.
/// Zero or more query string Key-Values are also supported.
/// </summary>
public struct UniWebViewMessage {

    /// <summary>
    /// The raw message, which received from the web page. It is kept for advanced use. 
    /// Normally, users should use other properties in this class for easy processing.
    /// </summary>
    /// <value>The raw message.</value>
    public string rawMessage {
        private set;
        get;
    }

    /// <summary>
    /// Gets the url scheme of the message.
    /// </summary>
    /// <value>The url scheme.</value>
    public string scheme {
        private set;
        get;
    }

    /// <summary>
    /// Gets the path of the message.
    /// For a message "uniwebview://path?key=value&number=99", the path part is "path"
    /// </summary>
    /// <value>The path.</value>
    public string path {
        get;
        private set;
    }

    /// <summary>
    /// Gets the arguments of the message, as key-values pares. 
    /// For a message "uniwebview://path?key=value&number=99", there 2 k-v pares: ("key", "value") and ("number", "99").
    /// 
    /// Note: the values are decoded by UnEscapeURL method from a WWW class, so safe to use.
    /// </summary>
    /// <value>The arguments.</value>
    public Dictionary<string, string> args {
        get;
        private set;
    }

    /// <summary>
    /// Chaining to this() zeroes the auto-property backing fields so the setters below may run; on
    /// a bad message, scheme, path and args remain null.
    /// </summary>
    public UniWebViewMessage(string rawMessage) : this() {
        this.rawMessage = rawMessage;
        string[] schemeParts = rawMessage.Split(new string[]{"://"}, StringSplitOptions.None);
        if (schemeParts.Length >= 2) {
            scheme = schemeParts[0];
           
            string dataPart = string.Empty;
            for (int i = 1; i < schemeParts.Length; i++) {
                dataPart += (i > 1 ? "://" : "") + schemeParts[i];
            }

            string[] pathParts = dataPart.Split('?');
            path = pathParts[0].TrimEnd('/');

            args = new Dictionary<string, string>();
            if (pathParts.Length > 1) {
                string[] argsParts = pathParts[1].Split('&');
                foreach (string arg in argsParts) {
                    string[] b = arg.Split('=');
                    // Pairs lacking "=" are skipped, "k=a=b" keeps "a", a repeated key keeps its
                    // last value, and keys are not unescaped.
                    if (b.Length > 1) {
                        args[b[0]] = WWW.UnEscapeURL(b[1]);
                    }
                }
            }

        } else {
            Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
        }

    }




}
