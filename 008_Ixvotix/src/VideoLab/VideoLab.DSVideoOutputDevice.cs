/*
 * Defines a video output device collection item that adds no state or behavior of its own; every
 * override and constructor forwards directly to the matching DSDeviceItem member, so all storage
 * and update logic lives in the base class.
 */
namespace Ixvotix.VideoLab
{

/// <summary>
/// ToolboxItem(false) keeps this item type out of the designer toolbox.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("DirectShow video output device collection item.")]
public class DSVideoOutputDeviceItem : Ixvotix.AudioLab.DSDeviceItem
{
/// <summary>
/// Only calls the base update, so updating behaves exactly like DSDeviceItem.
/// </summary>
public override void VCLUpdate()
               {
               base.VCLUpdate();
               }

public override void VCL_DestroyIntStorge()
               {
               base.VCL_DestroyIntStorge();
               }

public DSVideoOutputDeviceItem(int handle) : base(handle)
               {
               }

/// <summary>
/// The cast passes the source item as a DSDeviceItem so the base copying overload receives it.
/// </summary>
public DSVideoOutputDeviceItem(Vcl.IVclContainer container, int handle, DSVideoOutputDeviceItem other) :
               base(container, handle, (Ixvotix.AudioLab.DSDeviceItem)other)
               {
               }

public DSVideoOutputDeviceItem(Vcl.IVclContainer container, int handle) : base(container, handle)
               {
               }

public DSVideoOutputDeviceItem(Vcl.IVclContainer container, string property_name, DSVideoOutputDeviceItem other) :
               base(container, property_name, (Ixvotix.AudioLab.DSDeviceItem)other)
               {
               }

public DSVideoOutputDeviceItem(Vcl.IVclContainer container, string property_name) : base(container, property_name)
               {
               }

public DSVideoOutputDeviceItem(Vcl.IVclContainer container) : base(container)
               {
               }

/// <summary>
/// No base arguments, so DSDeviceItem's parameterless constructor runs implicitly.
/// </summary>
public DSVideoOutputDeviceItem()
               {
               }
}

}
