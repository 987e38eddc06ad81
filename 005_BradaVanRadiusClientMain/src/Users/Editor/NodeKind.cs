/*
 * Tells whether a node in the user editor is a user group or a single user.
 */
using System.ComponentModel;
using System.Windows.Threading;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Main.Channels;

namespace BradaVan.Radius.Client.Main.Users.UserEditor;

public enum NodeKind { UserGroup, User }
