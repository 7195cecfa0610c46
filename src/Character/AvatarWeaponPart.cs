/*
 * Holds a weapon part name together with its config string as one small value type.
 */
namespace Character {
    public struct AvatarWeaponPart {
        public string Part;
        public string PartConfig;

        public AvatarWeaponPart(string part, string partConfig) {
            Part = part;
            PartConfig = partConfig;
        }
    }
}
