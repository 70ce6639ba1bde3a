/*
 * Lets a type write and read its own serialized form through supplied serializer objects.
 */
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.Core     {
	public interface ISpecialMarshal {
		void Serialize (Serializer serializer, TagAttribute attr);
		void Deserialize (Deserializer deserializer);
	}
	
}
