name = "bicycle"
vehicle_types = { "vehicle", "bicycle" }

speed_profile = {
	["primary"] = 15,
	["primary_link"] = 15,
	["secondary"] = 15,
	["secondary_link"] = 15,
	["tertiary"] = 15,
	["tertiary_link"] = 15,
	["unclassified"] = 15,
	["residential"] = 15,
	["living_street"] = 15,
	["service"] = 15,
	["road"] = 15,
	["track"] = 12,
	["cycleway"] = 18,
	["path"] = 12
}

profiles = {
	{ name = "", metric = "time" },
	{ name = "shortest", metric = "distance" },
	{ name = "balanced", metric = "time" }
}
