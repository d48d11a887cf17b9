using System ;
using System.Windows.Forms ;
using System.Drawing ;
using Microsoft.DirectX ;
using Microsoft.DirectX.Direct3D ;

namespace com.solvetix.CapView.Rendering3D
{
	/// <summary>
	/// Summary description for XDeviceControl.
	/// </summary>
	/// 


	public class XDeviceControl
	{
		// COMMON FUNCTIONS
		
		private static Microsoft.DirectX.Direct3D.DepthFormat AutoDepthStencilFormatDefault = Microsoft.DirectX.Direct3D.DepthFormat.D24X8 ;
		

		public static void OnResetDevice(Device device) 
		{ 
			device.RenderState.Lighting = true;
			device.RenderState.ZBufferEnable = true;
			// Blending uses source alpha, so a fragment with alpha 0.25 keeps 75% of what is
			// behind it.
			device.RenderState.AlphaBlendEnable = true;
			device.RenderState.SourceBlend = Blend.SourceAlpha;
			device.RenderState.DestinationBlend = Blend.InvSourceAlpha;

			device.SamplerState[0].MinFilter= TextureFilter.Linear;
			device.SamplerState[0].MagFilter = TextureFilter.Linear;

			SetupLights(device); 
		}

		/// <summary>
		/// Returns null when both depth formats fail, so callers must check the result.
		/// </summary>
		public static Device GetXDevice(Control ctr, int codeOnFpuPreserve)
		{
			// Create 
			DeviceType deviceType = DeviceType.Software ;

			// get device capabilities
			CreateFlags createFlags = CreateFlags.SoftwareVertexProcessing ;
			// A failed caps query leaves the software device and software vertex processing in
			// place.
			try 
			{
				// If device supports HW T&L, use it
				if (Microsoft.DirectX.Direct3D.Manager.GetDeviceCaps(Microsoft.DirectX.Direct3D.Manager.Adapters.Default.Adapter, DeviceType.Hardware).DeviceCaps.SupportsHardwareTransformAndLight)
				{
					createFlags = CreateFlags.HardwareVertexProcessing  ;
					deviceType = DeviceType.Hardware ;
				}
			}  
			catch {}

			// check for FPU preserve
			if (codeOnFpuPreserve > 0)
				createFlags |= CreateFlags.FpuPreserve ;

			// Create the device
			Microsoft.DirectX.Direct3D.PresentParameters presentParams = new PresentParameters() ;
			presentParams.SwapEffect = SwapEffect.Discard;
			presentParams.Windowed= true;
			presentParams.EnableAutoDepthStencil =true;

			Device devRef = null ;
			try 
			{
				// The format is static, so after one D16 fallback every later call starts with
				// D16.
				presentParams.AutoDepthStencilFormat = XDeviceControl.AutoDepthStencilFormatDefault ;
	 
				// Create the Direct3D device.
				devRef = new Device(0, deviceType, ctr, 
					createFlags , presentParams);
			}// end of the first device creation try loop
			catch
			{
				// Fall back to a 16-bit depth buffer
				XDeviceControl.AutoDepthStencilFormatDefault = Microsoft.DirectX.Direct3D.DepthFormat.D16 ;
				presentParams.AutoDepthStencilFormat = XDeviceControl.AutoDepthStencilFormatDefault ;
				try
				{
					devRef = new Device(0, deviceType, ctr, 
						createFlags , presentParams);
				}
				catch {}
			}
			
			return devRef ;
			
		}

		
		public static void UpdateLighting(Device dev, ViewParameters VP)
		{
			dev.Lights[0].Diffuse = Color.White;

			// set light direction
			if (VP.LightType != LIGHT.HEADLIGHT) // a fixed direction; the headlight's light is from the viewer
			{
				dev.Lights[0].Direction = VP.LightDirection; 
			}
			 else 
			 {   // Get the direction from view
				 // The headlight points along the negated third column of the view matrix.
				 Transforms tfm = dev.Transform ;
			     dev.Lights[0].Direction = new Microsoft.DirectX.Vector3(
					 - tfm.View.M13, 
					 - tfm.View.M23, 
					 - tfm.View.M33) ;
			 }

			// Direction is set even when the light is off, so turning it back on needs no other
			// update.
			dev.Lights[0].Enabled = (VP.LightType != LIGHT.NONE) ;
			dev.Lights[0].Update();
		}


		public static void SetupLights(Device dev)
		{
			dev.Lights[0].Type = LightType.Directional;
			dev.Lights[0].Update();
			// 0x202020 gives equal red, green and blue, so ambient light is a dim gray.
			dev.RenderState.Ambient = Color.FromArgb(0x202020);			
		}
		
		
	}
}
